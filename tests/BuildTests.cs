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
		}
	}
}
