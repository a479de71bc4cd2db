/*
 * Checks I2of5's raw output: a PNG reads back as its input and ends at its last chunk, and the
 * format name picks the encoder, which shows in the first two bytes.
 */
using Xunit;
using ZXing;

namespace EvneDor.Tests
{
	public class BuildTests
	{
		[Fact]
		public void I2of5ReadsBackAsItsInput()
		{
			byte[] png = new MidaDexLinear().I2of5("123456", true, false, false, "PNG", 96, 0, "3", "1", "10");
			Assert.Equal("123456", Images.Read(png, BarcodeFormat.ITF));
			// The bytes end with the PNG's IEND chunk, not with unused room behind it.
			Assert.Equal("AE-42-60-82", System.BitConverter.ToString(png, png.Length - 4));
		}

		/// <summary>
		/// An unknown name gets the same first bytes as JPG.
		/// </summary>
		[Theory]
		[InlineData("JPG", "FFD8")]
		[InlineData("GIF", "4749")]
		[InlineData("TIFF", "4949")]
		[InlineData("BMP", "424D")]
		[InlineData("no such format", "FFD8")]
		public void ImageFormatNamesChooseTheEncoder(string imageFormat, string signature)
		{
			byte[] image = new MidaDexLinear().I2of5("123456", true, false, false, imageFormat, 96, 0, "3", "1", "10");
			Assert.Equal(signature, image[0].ToString("X2") + image[1].ToString("X2"));
		}
	}
}
