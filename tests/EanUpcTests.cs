/*
 * Decodes EAN-13, EAN-8, UPC-A and UPC-E images with the ZXing reader. The tests check the added
 * check digit, UPC-E parity for number system 1, symbols drawn without text, and 2- and 5-digit
 * add-ons. A non-digit input's image is measured directly instead.
 */
using Xunit;
using ZXing;

namespace EvneDor.Tests
{
	public class EanUpcTests
	{
		/// <summary>
		/// The number system comes as its own argument; each test repeats it as the input's first
		/// digit.
		/// </summary>
		private static byte[] UPCe(string barcode, char system)
		{
			return new MidaDexLinear().UPCe(barcode, true, true, true, "PNG", system, 96, 0, "1", "10");
		}

		[Fact]
		public void Ean13ReadsBackWithItsCheckDigit()
		{
			byte[] png = new MidaDexLinear().Ean13("590123412345", true, "PNG", 96, 0, "1", "10");
			Assert.Equal("5901234123457", Images.Read(png, BarcodeFormat.EAN_13));
		}

		[Fact]
		public void Ean8ReadsBackWithItsCheckDigit()
		{
			byte[] png = new MidaDexLinear().Ean8("9638507", true, "PNG", 96, 0, "1", "10");
			Assert.Equal("96385074", Images.Read(png, BarcodeFormat.EAN_8));
		}

		[Fact]
		public void UPCaReadsBackWithItsCheckDigit()
		{
			byte[] png = new MidaDexLinear().UPCa("03600029145", true, true, true, "PNG", 96, 0, "1", "10");
			Assert.Equal("036000291452", Images.Read(png, BarcodeFormat.UPC_A));
		}

		/// <summary>
		/// Last digits 6, 0, 3 and 4 each expand to UPC-A differently before the check digit is
		/// taken.
		/// </summary>
		[Theory]
		[InlineData("0123456", "01234565")]
		[InlineData("0123450", "01234505")]
		[InlineData("0123453", "01234531")]
		[InlineData("0123454", "01234543")]
		public void UPCeReadsBackWithItsCheckDigit(string barcode, string expected)
		{
			Assert.Equal(expected, Images.Read(UPCe(barcode, '0'), BarcodeFormat.UPC_E));
		}

		[Fact]
		public void UPCeTakesTheParityOfNumberSystemOne()
		{
			// The reader can only return 1 here if the parity pattern encodes number system 1.
			Assert.Equal("11234562", Images.Read(UPCe("1123456", '1'), BarcodeFormat.UPC_E));
		}

		[Fact]
		public void UPCaAndUPCeWithoutTextReadBack()
		{
			byte[] upca = new MidaDexLinear().UPCa("04210000526", false, true, true, "PNG", 96, 0, "1", "10");
			byte[] upce = new MidaDexLinear().UPCe("0425261", false, true, true, "PNG", '0', 96, 0, "1", "10");
			Assert.Equal("042100005264", Images.Read(upca, BarcodeFormat.UPC_A));
			Assert.Equal("04252614", Images.Read(upce, BarcodeFormat.UPC_E));
		}

		[Theory]
		[InlineData("59012341234512", "12")]
		[InlineData("59012341234512345", "12345")]
		public void AddOnsReadBackBesideTheSymbol(string barcode, string addOn)
		{
			// The check digit 7 comes from the first 12 digits only; the digits after them form
			// the add-on.
			byte[] png = new MidaDexLinear().Ean13(barcode, true, "PNG", 96, 0, "1", "10");
			Result result = Images.Decode(png, BarcodeFormat.EAN_13);
			Assert.Equal("5901234123457", result.Text);
			Assert.Equal(addOn, result.ResultMetadata[ResultMetadataType.UPC_EAN_EXTENSION]);
		}

		[Fact]
		public void InputThatIsNotAllDigitsGivesTheBlankImage()
		{
			// One letter leaves no dark pixel at all.
			byte[] png = new MidaDexLinear().Ean13("5901234X2345", true, "PNG", 96, 0, "1", "10");
			Assert.Empty(Images.Runs(png));
		}
	}
}
