/*
 * Defines the XML shapes of the scanning web service's replies and the summaries they carry, each
 * a set of private backing fields behind public properties that XmlSerializer reads and writes in
 * the service namespace. Reply, ReplyWithCounts, ReplyWithUlds and ReplyWithMovements all carry
 * msgName, msgText and success. The last three add counts, an array of UldSummary or an array of
 * MovementSummary. UldSummary nests a MovementSummary, which is how the remove form reaches the
 * close time and movement number. Value-typed members come with an XmlIgnore'd Specified flag that
 * records whether the element was present.
 */
namespace ScanLink.WebReference {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.scanning.example")]
    public partial class ReplyWithMovements {
        
        /// <summary>
        /// Holds null, not an empty array, when the reply sends the array as nil, so check before
        /// iterating.
        /// </summary>
        private MovementSummary[] movementsField;
        
        /// <summary>
        /// Short message identifier; IsNullable on its property makes a null value go out as an
        /// xsi:nil element instead of being left out.
        /// </summary>
        private string msgNameField;
        
        private string msgTextField;
        
        /// <summary>
        /// Defaults to false when the element is absent, so code that tests only this field reads
        /// such a reply as a failure.
        /// </summary>
        private bool successField;
        
        /// <summary>
        /// XmlSerializer pairs this with success through the Specified suffix: it is set true when
        /// the element was read, and success is written only while it is true.
        /// </summary>
        private bool successFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public MovementSummary[] movements {
            get {
                // Returns the stored array itself, so element changes made through the getter are
                // seen by the reply.
                return this.movementsField;
            }
            set {
                this.movementsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string msgName {
            get {
                return this.msgNameField;
            }
            set {
                this.msgNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string msgText {
            get {
                return this.msgTextField;
            }
            set {
                this.msgTextField = value;
            }
        }
        
        /// <remarks/>
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool successSpecified {
            get {
                return this.successFieldSpecified;
            }
            set {
                this.successFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.scanning.example")]
    public partial class MovementSummary {
        
        /// <summary>
        /// Hour of the closing time; the remove form formats it as two digits, so 7 shows as 07.
        /// </summary>
        private int closeHourField;
        
        /// <summary>
        /// False when closeHour was missing; closeHour then reads 0 and the remove form shows 00.
        /// </summary>
        private bool closeHourFieldSpecified;
        
        /// <summary>
        /// Minute paired with closeHour: hour 19 and minute 5 display as CloseBy 19:05.
        /// </summary>
        private int closeMinuteField;
        
        private bool closeMinuteFieldSpecified;
        
        /// <summary>
        /// Serialized as an xs:dateTime; when movementDateSpecified is false it holds DateTime's
        /// default value rather than a real date.
        /// </summary>
        private System.DateTime movementDateField;
        
        private bool movementDateFieldSpecified;
        
        /// <summary>
        /// Numeric key of the movement, separate from movementNumber, the text the remove form
        /// displays.
        /// </summary>
        private long movementIdField;
        
        private bool movementIdFieldSpecified;
        
        /// <summary>
        /// Reference-typed members need no Specified flag: an absent or nil element leaves them
        /// null.
        /// </summary>
        private string movementNumberField;
        
        private string movementTypeField;
        
        /// <remarks/>
        public int closeHour {
            get {
                return this.closeHourField;
            }
            set {
                this.closeHourField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool closeHourSpecified {
            get {
                return this.closeHourFieldSpecified;
            }
            set {
                this.closeHourFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int closeMinute {
            get {
                return this.closeMinuteField;
            }
            set {
                this.closeMinuteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool closeMinuteSpecified {
            get {
                return this.closeMinuteFieldSpecified;
            }
            set {
                this.closeMinuteFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime movementDate {
            get {
                return this.movementDateField;
            }
            set {
                this.movementDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool movementDateSpecified {
            get {
                return this.movementDateFieldSpecified;
            }
            set {
                this.movementDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long movementId {
            get {
                return this.movementIdField;
            }
            set {
                this.movementIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool movementIdSpecified {
            get {
                return this.movementIdFieldSpecified;
            }
            set {
                this.movementIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string movementNumber {
            get {
                return this.movementNumberField;
            }
            set {
                this.movementNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string movementType {
            get {
                return this.movementTypeField;
            }
            set {
                this.movementTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.scanning.example")]
    public partial class UldSummary {
        
        /// <summary>
        /// Owning movement; frmRemove_Load reads its close time and number without a null check, so
        /// a UldSummary given to that form needs this set.
        /// </summary>
        private MovementSummary movementField;
        
        /// <summary>
        /// Seal number as text; null when the element is nil or absent.
        /// </summary>
        private string sealNumberField;
        
        /// <summary>
        /// The key frmRemove passes to remFromUld with each scanned item.
        /// </summary>
        private long uldIdField;
        
        /// <summary>
        /// False when the reply omitted uldId; uldId then reads 0.
        /// </summary>
        private bool uldIdFieldSpecified;
        
        /// <summary>
        /// Unit label text, shown in lblULD on the remove form.
        /// </summary>
        private string uldNumberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public MovementSummary movement {
            get {
                return this.movementField;
            }
            set {
                this.movementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sealNumber {
            get {
                return this.sealNumberField;
            }
            set {
                this.sealNumberField = value;
            }
        }
        
        /// <remarks/>
        public long uldId {
            get {
                return this.uldIdField;
            }
            set {
                this.uldIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool uldIdSpecified {
            get {
                return this.uldIdFieldSpecified;
            }
            set {
                this.uldIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string uldNumber {
            get {
                return this.uldNumberField;
            }
            set {
                this.uldNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.scanning.example")]
    public partial class ReplyWithUlds {
        
        private string msgNameField;
        
        private string msgTextField;
        
        /// <summary>
        /// Like the other reply types, false unless the service sent true.
        /// </summary>
        private bool successField;
        
        private bool successFieldSpecified;
        
        /// <summary>
        /// A null array is written as a nil element and an empty array as an element with no
        /// children, so the two stay distinguishable.
        /// </summary>
        private UldSummary[] uldsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string msgName {
            get {
                return this.msgNameField;
            }
            set {
                this.msgNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string msgText {
            get {
                return this.msgTextField;
            }
            set {
                this.msgTextField = value;
            }
        }
        
        /// <remarks/>
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool successSpecified {
            get {
                return this.successFieldSpecified;
            }
            set {
                this.successFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public UldSummary[] ulds {
            get {
                return this.uldsField;
            }
            set {
                this.uldsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.scanning.example")]
    public partial class ReplyWithCounts {
        
        /// <summary>
        /// Count of child units; use childUldCountSpecified to tell a real 0 from a missing
        /// element.
        /// </summary>
        private int childUldCountField;
        
        private bool childUldCountFieldSpecified;
        
        private string msgNameField;
        
        private string msgTextField;
        
        /// <summary>
        /// Package count, with the same zero-versus-missing rule through packageCountSpecified.
        /// </summary>
        private int packageCountField;
        
        private bool packageCountFieldSpecified;
        
        private bool successField;
        
        /// <summary>
        /// Set true on deserialization only when the success element was present.
        /// </summary>
        private bool successFieldSpecified;
        
        /// <remarks/>
        public int childUldCount {
            get {
                return this.childUldCountField;
            }
            set {
                this.childUldCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool childUldCountSpecified {
            get {
                return this.childUldCountFieldSpecified;
            }
            set {
                this.childUldCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string msgName {
            get {
                return this.msgNameField;
            }
            set {
                this.msgNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string msgText {
            get {
                return this.msgTextField;
            }
            set {
                this.msgTextField = value;
            }
        }
        
        /// <remarks/>
        public int packageCount {
            get {
                return this.packageCountField;
            }
            set {
                this.packageCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool packageCountSpecified {
            get {
                return this.packageCountFieldSpecified;
            }
            set {
                this.packageCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool successSpecified {
            get {
                return this.successFieldSpecified;
            }
            set {
                this.successFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.scanning.example")]
    public partial class Reply {
        
        /// <summary>
        /// Identifier text of the reply; nullable and not read by the remove form.
        /// </summary>
        private string msgNameField;
        
        /// <summary>
        /// frmRemove appends this to its error prefix in a message box for each failed reply.
        /// </summary>
        private string msgTextField;
        
        /// <summary>
        /// frmRemove and Worker test only this flag per reply, so an entry without it is handled as
        /// failed.
        /// </summary>
        private bool successField;
        
        /// <summary>
        /// Lets a caller tell a sent false from a missing success element.
        /// </summary>
        private bool successFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string msgName {
            get {
                return this.msgNameField;
            }
            set {
                this.msgNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string msgText {
            get {
                return this.msgTextField;
            }
            set {
                this.msgTextField = value;
            }
        }
        
        /// <remarks/>
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool successSpecified {
            get {
                return this.successFieldSpecified;
            }
            set {
                this.successFieldSpecified = value;
            }
        }
    }
}
