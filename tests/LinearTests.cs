/*
 * Drives the general Linear entry point, which takes the symbology by name. A helper fixes every
 * argument except the barcode, code type, image format, rotation, dpi and Codabar start and stop.
 * Each result is then checked by decoding it or by its image size.
 */
using System.Drawing;
using System.IO;
using System.Text;
using Xunit;
using ZXing;

namespace EvneDor.Tests
{
	public class LinearTests
	{
		private static byte[] Linear(string barcode, string codeType, string imageFormat = "PNG", int rotate = 0, int dpi = 96, string codabarStart = "A", string codabarStop = "B")
		{
			return new MidaDexLinear().Linear(barcode, codeType, "B", true, false, false, false, imageFormat, 96, rotate, 0.2f, 0.2f, 3f, "0", 0.3226f, 0.127f, "0.066", "White", "Black", codabarStart, codabarStop, "1", "10", 0, 0, "0", 0, dpi);
		}

		private static Size Dimensions(byte[] image)
		{
			using (Bitmap bitmap = new Bitmap(new MemoryStream(image)))
			{
				return bitmap.Size;
			}
		}

		[Fact]
		public void LinearDrawsTheSymbologyItsCodeTypeNames()
		{
			// The mixed-case name Code39 selects the same symbology as CODE39 in the other tests.
			byte[] png = Linear("CODE39", "Code39");
			Assert.Equal("CODE39", Images.Read(png, BarcodeFormat.CODE_39));
			// The bytes end with the PNG's IEND chunk, not with unused room behind it.
			Assert.Equal("AE-42-60-82", System.BitConverter.ToString(png, png.Length - 4));
		}

		[Fact]
		public void EmptyCodabarStartAndStopLeaveOtherSymbologiesDrawn()
		{
			// The Codabar start and stop are empty here, yet a Code 39 symbol still reads back.
			Assert.Equal("CODE39", Images.Read(Linear("CODE39", "CODE39", codabarStart: "", codabarStop: ""), BarcodeFormat.CODE_39));
		}

		/// <summary>
		/// An unknown code type still gives a Code 128 symbol, and the input abc reads back as ABC.
		/// </summary>
		[Theory]
		[InlineData("590123412345", "EAN 13", BarcodeFormat.EAN_13, "5901234123457")]
		[InlineData("123456", "CODE128C", BarcodeFormat.CODE_128, "123456")]
		[InlineData("abc", "NO SUCH TYPE", BarcodeFormat.CODE_128, "ABC")]
		public void CodeTypeNamesReachTheirSymbologies(string barcode, string codeType, BarcodeFormat format, string expected)
		{
			Assert.Equal(expected, Images.Read(Linear(barcode, codeType), format));
		}

		[Fact]
		public void ImageFormatOtherThanPngIsHonoured()
		{
			byte[] gif = Linear("CODE39", "CODE39", "GIF");
			Assert.Equal("GIF8", Encoding.ASCII.GetString(gif, 0, 4));
			Assert.Equal("CODE39", Images.Read(gif, BarcodeFormat.CODE_39));
		}

		[Fact]
		public void RotationOf90TurnsTheImage()
		{
			Size upright = Dimensions(Linear("CODE39", "CODE39"));
			byte[] turned = Linear("CODE39", "CODE39", rotate: 90);
			// A quarter turn swaps width and height, and the turned symbol still decodes.
			Assert.Equal(new Size(upright.Height, upright.Width), Dimensions(turned));
			Assert.Equal("CODE39", Images.Read(turned, BarcodeFormat.CODE_39));
		}

		[Fact]
		public void DpiOutOfRangeIsReplacedWith96()
		{
			Size at96 = Dimensions(Linear("CODE39", "CODE39", dpi: 96));
			// A dpi of 1000 gives the same size as 96, while 300 changes it.
			Assert.Equal(at96, Dimensions(Linear("CODE39", "CODE39", dpi: 1000)));
			Assert.NotEqual(at96, Dimensions(Linear("CODE39", "CODE39", dpi: 300)));
		}
	}
}
