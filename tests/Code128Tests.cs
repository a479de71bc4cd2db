/*
 * Decodes Code 128 and UCC-128 images with the ZXing reader, so each test passes only when the
 * start code, the symbols and the check symbol all fit the chosen set.
 */
using Xunit;
using ZXing;
using ZXing.Common;

namespace EvneDor.Tests
{
	public class Code128Tests
	{
		/// <summary>
		/// Read gives null when nothing decodes, so a bad symbol fails the comparison instead of
		/// throwing.
		/// </summary>
		private static string Code128(string barcode, string set, bool applyTilde = false)
		{
			byte[] png = new MidaDexLinear().Code128(barcode, set, true, applyTilde, "PNG", 96, 0, "1", "10");
			return Images.Read(png, BarcodeFormat.CODE_128);
		}

		[Theory]
		[InlineData("Hello 128", "B")]
		[InlineData("HELLO 128", "A")]
		[InlineData("123456", "C")]
		[InlineData("ABC123456789", "0")]
		[InlineData("A\tB", "A")]
		[InlineData("A\tB", "B")]
		[InlineData("A\t\tB", "B")]
		[InlineData("12\t", "C")]
		[InlineData("12\t\t34", "C")]
		public void Code128ReadsBackInEachSet(string barcode, string set)
		{
			Assert.Equal(barcode, Code128(barcode, set));
		}

		[Fact]
		public void Ucc128ReadsBackWithFnc1InFront()
		{
			byte[] png = new MidaDexLinear().UCC128("0112345678901231", true, "PNG", 96, 0, "1", "10");
			// With AssumeGS1 the reader prefixes ]C1 when FNC1 comes first, so this shows FNC1
			// right after the start.
			Assert.Equal("]C10112345678901231", Images.Read(png, BarcodeFormat.CODE_128, new DecodingOptions { AssumeGS1 = true }));
		}

		/// <summary>
		/// With tilde processing on, ~009 becomes the character of decimal code 9, a tab; with it
		/// off, the text is kept as typed.
		/// </summary>
		[Theory]
		[InlineData("ABC12345~m05", true, "ABC123457")]
		[InlineData("A~009B", true, "A\tB")]
		[InlineData("A~009B", false, "A~009B")]
		public void TildeFunctionsApplyOnlyWhenAsked(string barcode, bool applyTilde, string expected)
		{
			Assert.Equal(expected, Code128(barcode, "0", applyTilde));
		}

		[Theory]
		[InlineData("95", "C")]
		[InlineData("~", "B")]
		public void ChecksumOverStartAndSymbolsReachesTheHighValues(string barcode, string set)
		{
			Assert.Equal(barcode, Code128(barcode, set));
		}
	}
}
