/*
 * Checks the discrete symbologies in two ways. Code 39, Code 93, Codabar, MSI and Interleaved 2 of
 * 5 are decoded with the ZXing reader. Code 11, Industrial 2 of 5 and Matrix 2 of 5 are checked by
 * comparing the narrow/wide string from Images.Widths with one built from the pattern tables here.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using ZXing;
using ZXing.Common;

namespace EvneDor.Tests
{
	public class DiscreteSymbologyTests
	{
		// Published element patterns: Code 11 (bar, space, bar, space, bar), and the two-of-five
		// digits that Industrial 2 of 5 draws in its bars and Matrix 2 of 5 in bars and spaces.
		private static readonly Dictionary<char, string> Code11Patterns = new Dictionary<char, string>
		{
			{ '0', "nnnnw" }, { '1', "wnnnw" }, { '2', "nwnnw" }, { '3', "wwnnn" }, { '4', "nnwnw" }, { '5', "wnwnn" },
			{ '6', "nwwnn" }, { '7', "nnnww" }, { '8', "wnnwn" }, { '9', "wnnnn" }, { '-', "nnwnn" }, { '*', "nnwwn" },
		};

		/// <summary>
		/// Indexed by digit value; each entry has exactly two wide elements.
		/// </summary>
		private static readonly string[] TwoOfFive = { "nnwwn", "wnnnw", "nwnnw", "wwnnn", "nnwnw", "wnwnn", "nwwnn", "nnnww", "wnnwn", "nwnwn" };

		/// <summary>
		/// Joins the patterns with one narrow space between characters, as Widths reports the gap:
		/// "*1" gives nnwwn, then n, then wnnnw.
		/// </summary>
		private static string Code11(string symbols)
		{
			return string.Join("n", symbols.Select(symbol => Code11Patterns[symbol]));
		}

		/// <summary>
		/// Keeps the even positions, which are the bars, since a row from Images.Runs begins with a
		/// bar and alternates with spaces.
		/// </summary>
		private static string Bars(string widths)
		{
			return new string(widths.Where((width, index) => index % 2 == 0).ToArray());
		}

		[Fact]
		public void Code39ReadsBackWithItsCheckCharacter()
		{
			// W is the modulo 43 check character of CODE39: the values sum to 75, and 75 mod 43 =
			// 32.
			byte[] png = new MidaDexLinear().Code39("CODE39", true, true, true, "PNG", 96, 0, "3", "1", "10");
			Assert.Equal("CODE39W", Images.Read(png, BarcodeFormat.CODE_39));
		}

		[Fact]
		public void Code39ExtReadsBackLowerCaseAndPunctuation()
		{
			byte[] png = new MidaDexLinear().Code39Ext("Code-39 ext!", true, false, false, "PNG", 96, 0, "3", "1", "10");
			Assert.Equal("Code-39 ext!", Images.Read(png, BarcodeFormat.CODE_39, new DecodingOptions { UseCode39ExtendedMode = true }));
		}

		[Fact]
		public void Code93ReadsBack()
		{
			byte[] png = new MidaDexLinear().Code93("CODE93", true, true, false, "PNG", 96, 0, "3", "1", "10");
			Assert.Equal("CODE93", Images.Read(png, BarcodeFormat.CODE_93));
		}

		[Fact]
		public void CodabarReadsBackBetweenItsStartAndStop()
		{
			byte[] png = new MidaDexLinear().Codabar("123456", true, false, false, "PNG", 96, 0, "3", "1", "10");
			Assert.Equal("A123456B", Images.Read(png, BarcodeFormat.CODABAR, new DecodingOptions { ReturnCodabarStartEnd = true }));
		}

		[Fact]
		public void MsiReadsBackWithItsCheckDigit()
		{
			byte[] png = new MidaDexLinear().MSI("123456", true, true, false, "PNG", 96, 0, "3", "1", "10");
			Assert.Equal("1234566", Images.Read(png, BarcodeFormat.MSI));
		}

		[Fact]
		public void Code11DrawsThePublishedPatterns()
		{
			byte[] png = new MidaDexLinear().Code11("123-45", false, true, false, "PNG", 96, 0, "3", "1", "10");
			// Input 123-45 gains the single check digit 5; the stars are the start and stop.
			Assert.Equal(Code11("*123-455*"), Images.Widths(png));
		}

		[Fact]
		public void Ind25DrawsThePublishedPatternsInItsBars()
		{
			byte[] png = new MidaDexLinear().Ind25("123", false, false, false, "PNG", 96, 0, "1", "10");
			// Only the bars carry the digits here: wwn is the start and wnw the stop.
			Assert.Equal("wwn" + TwoOfFive[1] + TwoOfFive[2] + TwoOfFive[3] + "wnw", Bars(Images.Widths(png)));
		}

		[Fact]
		public void Mat25DrawsThePublishedPatterns()
		{
			byte[] png = new MidaDexLinear().Mat25("123", false, false, false, "PNG", 96, 0, "3", "1", "10");
			// wnnnn is both start and stop, and the start and each digit are followed by one
			// narrow space.
			Assert.Equal("wnnnnn" + TwoOfFive[1] + "n" + TwoOfFive[2] + "n" + TwoOfFive[3] + "n" + "wnnnn", Images.Widths(png));
		}

		[Fact]
		public void Code39ChecksOnlyWhenAskedAndOverTheExtendedEncoding()
		{
			// The input is read back upper-cased, and with no check requested nothing follows
			// CODE39.
			byte[] plain = new MidaDexLinear().Code39("code39", true, false, false, "PNG", 96, 0, "3", "1", "10");
			Assert.Equal("CODE39", Images.Read(plain, BarcodeFormat.CODE_39));
			// The reader verifies and strips a check character computed over the extended pairs
			// that encode a, b and +.
			byte[] extended = new MidaDexLinear().Code39Ext("ab+", true, true, false, "PNG", 96, 0, "3", "1", "10");
			Assert.Equal("ab+", Images.Read(extended, BarcodeFormat.CODE_39, new DecodingOptions { UseCode39ExtendedMode = true, AssumeCode39CheckDigit = true }));
		}

		[Fact]
		public void Code93CheckCharactersHoldPastTheirWeightsWrapping()
		{
			// Twenty-four characters run past the Code 93 weight cycles of 20 and 15, so both
			// check characters must wrap their weights.
			byte[] png = new MidaDexLinear().Code93("THE QUICK BROWN FOX 1234", true, true, false, "PNG", 96, 0, "3", "1", "10");
			Assert.Equal("THE QUICK BROWN FOX 1234", Images.Read(png, BarcodeFormat.CODE_93));
		}

		[Fact]
		public void Code11AddsASecondCheckDigitFromElevenCharacters()
		{
			byte[] png = new MidaDexLinear().Code11("12345678901", false, true, false, "PNG", 96, 0, "3", "1", "10");
			// Eleven data characters give the check digits 4 and -.
			Assert.Equal(Code11("*123456789014-*"), Images.Widths(png));
		}

		[Theory]
		[InlineData("12345", false, "012345")]
		[InlineData("1234", true, "012348")]
		public void I2of5PadsToAnEvenCountOfDigits(string barcode, bool checkChar, string expected)
		{
			// A leading 0 evens the digit count. In the second row the check digit comes first:
			// 1234 weighted 1,3,1,3 from the left gives 1+6+3+12=22, so the digit is 8, which
			// makes five digits before the 0 is added.
			byte[] png = new MidaDexLinear().I2of5(barcode, true, checkChar, false, "PNG", 96, 0, "3", "1", "10");
			Assert.Equal(expected, Images.Read(png, BarcodeFormat.ITF));
		}
	}
}
