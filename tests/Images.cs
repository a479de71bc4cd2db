/*
 * Loads image bytes into a System.Drawing Bitmap and either decodes them with ZXing or measures
 * them directly, counting pixels under half brightness as dark. Runs picks one scan row, which
 * Widths classes as narrow or wide and tests check for emptiness. Heights classes bars as tall or
 * short.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using ZXing;
using ZXing.Common;

namespace EvneDor.Tests
{
	internal static class Images
	{
		internal static string Read(byte[] image, BarcodeFormat format, DecodingOptions options = null)
		{
			Result result = Decode(image, format, options);
			return result == null ? null : result.Text;
		}

		internal static Result Decode(byte[] image, BarcodeFormat format, DecodingOptions options = null)
		{
			using (Bitmap bitmap = new Bitmap(new MemoryStream(image)))
			{
				BarcodeReader reader = new BarcodeReader();
				// Options passed in are changed in place: restricted to one format and set to try
				// harder.
				reader.Options = options ?? new DecodingOptions();
				reader.Options.PossibleFormats = new[] { format };
				reader.Options.TryHarder = true;
				return reader.Decode(bitmap);
			}
		}

		// The bars and spaces of the row that crosses the most of them, from the first bar to the last,
		// as 'n' (the narrowest width) and 'w' (any wider one).
		internal static string Widths(byte[] image)
		{
			int[] runs = Runs(image);
			// Any run above the minimum counts as wide: runs 2,2,6,2 give nnwn.
			int narrow = int.MaxValue;
			foreach (int run in runs)
			{
				narrow = System.Math.Min(narrow, run);
			}
			StringBuilder widths = new StringBuilder();
			foreach (int run in runs)
			{
				widths.Append(run > narrow ? 'w' : 'n');
			}
			return widths.ToString();
		}

		// The bars from left to right, '1' for a tall one and '0' for a short one.
		internal static string Heights(byte[] image)
		{
			using (Bitmap bitmap = new Bitmap(new MemoryStream(image)))
			{
				List<int> bars = new List<int>();
				int height = 0;
				for (int x = 0; x < bitmap.Width; x++)
				{
					int column = 0;
					for (int y = 0; y < bitmap.Height; y++)
					{
						column += bitmap.GetPixel(x, y).GetBrightness() < 0.5f ? 1 : 0;
					}
					// A bar is recorded at the first blank column after it, with the largest dark
					// count among its columns as its height.
					if (column == 0 && height > 0)
					{
						bars.Add(height);
					}
					height = column == 0 ? 0 : System.Math.Max(height, column);
				}
				int tall = bars.Max();
				int shortest = bars.Min();
				// Tall means above the midpoint of the extremes, so if all heights are equal every
				// bar comes out 0.
				return new string(bars.Select(bar => bar * 2 > tall + shortest ? '1' : '0').ToArray());
			}
		}

		internal static int[] Runs(byte[] image)
		{
			using (Bitmap bitmap = new Bitmap(new MemoryStream(image)))
			{
				List<int> best = new List<int>();
				for (int y = 0; y < bitmap.Height; y++)
				{
					List<int> runs = new List<int>();
					// A row's runs start at its first dark pixel, and a light run counts only once
					// a dark pixel ends it, so each list begins and ends with a bar.
					int start = -1;
					bool dark = false;
					for (int x = 0; x < bitmap.Width; x++)
					{
						bool pixel = bitmap.GetPixel(x, y).GetBrightness() < 0.5f;
						if (start < 0 && pixel)
						{
							start = x;
							dark = true;
						}
						else if (start >= 0 && pixel != dark)
						{
							runs.Add(x - start);
							start = x;
							dark = pixel;
						}
					}
					if (dark)
					{
						runs.Add(bitmap.Width - start);
					}
					// The first row with the most runs wins; no dark pixel anywhere leaves the
					// result empty.
					if (runs.Count > best.Count)
					{
						best = runs;
					}
				}
				return best.ToArray();
			}
		}
	}
}
