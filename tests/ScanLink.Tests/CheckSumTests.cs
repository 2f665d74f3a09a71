using ScanLink;
using Xunit;

namespace ScanLink.Tests
{
	/// <summary>Global.DALSALORCheckSum, the rule that every scan rests on.</summary>
	public class CheckSumTests
	{
		[Theory]
		[InlineData("1Z999AA10123456784")]
		[InlineData("PKG000000010")]
		[InlineData("B1234567895")]
		[InlineData("SC1234567895")]
		public void Sample_numbers_pass(string number)
		{
			Assert.True(Global.DALSALORCheckSum(number));
		}

		[Theory]
		[InlineData("1Z999AA10123456785")]	// wrong check digit
		[InlineData("1Z999AA1012345678")]	// 1Z at 17 characters
		[InlineData("SC123456789")]	// SC at 11 characters
		[InlineData("B12345678954")]	// B at 12 characters
		[InlineData("PKG01")]	// shorter than 10
		public void Wrong_check_digit_or_prefix_length_fails(string number)
		{
			Assert.False(Global.DALSALORCheckSum(number));
		}
	}
}
