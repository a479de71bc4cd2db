using System.Drawing;
using System.IO;
using EvneDor;
using Xunit;
using ZXing;
using ZXing.Common;

namespace EvneDor.Tests
{
	public class BuildTests
	{
		[Fact]
		public void I2of5ReadsBackAsItsInput()
		{
			byte[] png = new MidaDexLinear().I2of5("123456", true, false, false, "PNG", 96, 0, "3", "1", "10");
			Assert.Equal("123456", Read(png, BarcodeFormat.ITF));
		}

		internal static string Read(byte[] image, BarcodeFormat format)
		{
			using (Bitmap bitmap = new Bitmap(new MemoryStream(image)))
			{
				BarcodeReader reader = new BarcodeReader();
				reader.Options = new DecodingOptions { PossibleFormats = new[] { format }, TryHarder = true };
				Result result = reader.Decode(bitmap);
				return result == null ? null : result.Text;
			}
		}
	}
}
