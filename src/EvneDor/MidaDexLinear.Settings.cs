/*
 * Turns loosely typed request values into the renderer's barcode settings, then renders one
 * barcode image and returns its encoded bytes. The private properties check, clamp or convert text
 * into backing fields and fall back to a default on bad input; several depend on BarcodeType or on
 * the current bar width. Linear sets these properties from its web parameters, chooses BarcodeType
 * from the code type name, and then sets the type-dependent flags. It then calls RenderBitmap and
 * encodes the bitmap in the requested format. Because some setters read BarcodeType, they only
 * work as intended once the type switch has run.
 */
using System;
using System.Globalization;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace EvneDor
{
	public partial class MidaDexLinear : System.Web.Services.WebService
	{
		private void ResetState()
		{
		}

		/// <summary>
		/// Standard dispose pattern: owned components are released only when called with disposing
		/// true, and the base class always gets the call.
		/// </summary>
		private void Dispose2(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private ErrorState Error
		{
			get
			{
				return errorState;
			}
		}

		private string Barcode
		{
			get
			{
				return InputData;
			}
			set
			{
				// A value equal to this decoded token is dropped, so the earlier InputData stays
				// in place.
				if (value == StringDecoder.Decode(""))
				{
					return;
				}
				InputData = value;
			}
		}

		private string WhiteBarIncrease
		{
			get
			{
				return AddOnSpacingFactor.ToString();
			}
			set
			{
				string text = value;
				// The percent handling applies only when a single trailing '%' is present. The
				// sign is then removed and a decoded prefix is added before the numeric check, so
				// an input such as "50%" is never read as a plain 50.
				if (value.IndexOf(Convert.ToString('%')) > -1 && value.IndexOf(Convert.ToString('%')) == value.Length - 1)
				{
					text = StringDecoder.Decode("t") + value.Substring(0, value.Length - 1);
				}
				if (IsNumeric(text))
				{
					float number = Convert.ToSingle(text);
					// Only factors below 1 are kept. For example, "0.5" stores 0.5, while "2",
					// "-1" (rejected by IsNumeric) and any non-numeric text all store 0.
					if (number < 1f)
					{
						AddOnSpacingFactor = number;
						return;
					}
					AddOnSpacingFactor = 0f;
					return;
				}
				AddOnSpacingFactor = 0f;
			}
		}

		private string HorizontalBearerBar
		{
			get
			{
				return BorderThickness.ToString();
			}
			set
			{
				if (IsNumeric(value))
				{
					float number = Convert.ToSingle(value);
					// Thickness is capped at 10: "12" stores 10, "3" stores 3, and text that is
					// not numeric stores 0.
					if (number > 10f)
					{
						number = 10f;
					}
					BorderThickness = number;
					return;
				}
				BorderThickness = 0f;
			}
		}

		private string VerticalBearerBar
		{
			get
			{
				return SideBorderWidth.ToString();
			}
			set
			{
				if (IsNumeric(value))
				{
					float number = Convert.ToSingle(value);
					if (number > 10f)
					{
						number = 10f;
					}
					SideBorderWidth = number;
				}
				else
				{
					SideBorderWidth = 0f;
				}
				// The left margin is widened to make room for the vertical bar. With
				// barWidthInches 0.01, leftMargin 0.05 and width 2, the margin is below 0.1, so it
				// becomes 0.1 + 0.02 = 0.12. With a margin of 0.2 it simply grows by 0.02 to 0.22.
				// This reads barWidthInches as it stands at call time.
				if (leftMargin < 10f * barWidthInches && SideBorderWidth > 0f)
				{
					leftMargin = 10f * barWidthInches + SideBorderWidth * barWidthInches;
					return;
				}
				leftMargin += SideBorderWidth * barWidthInches;
			}
		}

		private string CharGrouping
		{
			get
			{
				return charGrouping.ToString();
			}
			set
			{
				if (IsNumeric(value))
				{
					float number = Convert.ToSingle(value);
					// Only groupings of 3 to 5 are allowed; anything else becomes 0.
					// Convert.ToInt32 rounds half to even, so "3.5" gives 4 and "4.5" also gives
					// 4.
					if (number < 3f || number > 5f)
					{
						number = 0f;
					}
					charGrouping = Convert.ToInt32(number);
					return;
				}
				charGrouping = 0;
			}
		}

		private bool IsNumeric(string value)
		{
			// This is a character whitelist, not a full parse. It accepts only digits and '.' and
			// applies no sign check, so "-5" is rejected and the callers fall back to 0.
			if (value.Equals(string.Empty))
			{
				return false;
			}
			if (value.Equals(StringDecoder.Decode("t")))
			{
				return false;
			}
			// Input is rejected if the decoded token occurs more than once. IndexOf and
			// LastIndexOf differ only when there are two or more occurrences.
			if (value.IndexOf(StringDecoder.Decode("t")) != value.LastIndexOf(StringDecoder.Decode("t")))
			{
				return false;
			}
			char[] chars = value.ToCharArray();
			bool result = true;
			// Any character other than a digit or '.' stops the scan and makes the result false.
			for (int i = 0; i < chars.Length; i++)
			{
				if (chars[i] != '.')
				{
					if (chars[i] < '0' || chars[i] > '9')
					{
						result = false;
						break;
					}
				}
			}
			return result;
		}

		private bool CheckChar
		{
			get
			{
				return AddChecksum;
			}
			set
			{
				// Barcode type 13 always carries a check character, whatever value is passed in.
				if (BarcodeType == 13)
				{
					AddChecksum = true;
					return;
				}
				AddChecksum = value;
			}
		}

		private bool ShowLabel
		{
			get
			{
				return showLabel;
			}
		}

		private bool CheckCharText
		{
			get
			{
				return checkCharText;
			}
			set
			{
				// For types 6, 10, 11 and 12 the check character text is always shown. Only the
				// other types take the caller's value.
				if (BarcodeType != 6 && BarcodeType != 12 && BarcodeType != 11 && BarcodeType != 10)
				{
					checkCharText = value;
					return;
				}
				checkCharText = true;
			}
		}

		/// <summary>
		/// This property and the others like it below format and parse with one fixed culture
		/// instead of the thread's culture. The text form and the decimal separator therefore do
		/// not change with the server's locale.
		/// </summary>
		private string PostnetTall
		{
			get
			{
				CultureInfo culture = new CultureInfo(StringDecoder.Decode("?4w\u000F\t"));
				string text = postnetTall.ToString(StringDecoder.Decode(""), culture);
				return text;
			}
			set
			{
				CultureInfo culture = new CultureInfo(StringDecoder.Decode("?4w\u000F\t"));
				double number = Convert.ToDouble(value, culture);
				postnetTall = (float)number;
			}
		}

		private string PostnetShort
		{
			get
			{
				CultureInfo culture = new CultureInfo(StringDecoder.Decode("?4w\u000F\t"));
				string text = postnetShort.ToString(StringDecoder.Decode(""), culture);
				return text;
			}
			set
			{
				CultureInfo culture = new CultureInfo(StringDecoder.Decode("?4w\u000F\t"));
				double number = Convert.ToDouble(value, culture);
				postnetShort = (float)number;
			}
		}

		private string PostnetSpacing
		{
			get
			{
				CultureInfo culture = new CultureInfo(StringDecoder.Decode("?4w\u000F\t"));
				string text = postnetSpacing.ToString(StringDecoder.Decode(""), culture);
				return text;
			}
			set
			{
				CultureInfo culture = new CultureInfo(StringDecoder.Decode("?4w\u000F\t"));
				double number = Convert.ToDouble(value, culture);
				postnetSpacing = (float)number;
			}
		}

		private string LeftMarginInches
		{
			get
			{
				CultureInfo culture = new CultureInfo(StringDecoder.Decode("?4w\u000F\t"));
				string text = leftMargin.ToString(StringDecoder.Decode(""), culture);
				return text;
			}
			set
			{
				CultureInfo culture = new CultureInfo(StringDecoder.Decode("?4w\u000F\t"));
				double number = Convert.ToDouble(value, culture);
				leftMargin = (float)number;
			}
		}

		private string TopMarginInches
		{
			get
			{
				CultureInfo culture = new CultureInfo(StringDecoder.Decode("?4w\u000F\t"));
				string text = topMargin.ToString(StringDecoder.Decode(""), culture);
				return text;
			}
			set
			{
				CultureInfo culture = new CultureInfo(StringDecoder.Decode("?4w\u000F\t"));
				double number = Convert.ToDouble(value, culture);
				topMargin = (float)number;
			}
		}

		private string TextMargin
		{
			get
			{
				CultureInfo culture = new CultureInfo(StringDecoder.Decode("?4w\u000F\t"));
				string text = textMargin.ToString(StringDecoder.Decode(""), culture);
				return text;
			}
			set
			{
				CultureInfo culture = new CultureInfo(StringDecoder.Decode("?4w\u000F\t"));
				double number = Convert.ToDouble(value, culture);
				textMargin = (float)number;
			}
		}

		private string BarHeightInches
		{
			get
			{
				CultureInfo culture = new CultureInfo(StringDecoder.Decode("?4w\u000F\t"));
				string text = barHeight.ToString(StringDecoder.Decode(""), culture);
				return text;
			}
			set
			{
				string oldText;
				CultureInfo culture = new CultureInfo(StringDecoder.Decode("?4w\u000F\t"));
				oldText = barHeight.ToString(StringDecoder.Decode(""), culture);
				double number = Convert.ToDouble(value, culture);
				// Heights below 0.02 are refused: "0.01" leaves barHeight as it was, by
				// round-tripping its current text form.
				if (number >= 0.02)
				{
					barHeight = (float)number;
				}
				else
				{
					barHeight = (float)Convert.ToDouble(oldText, culture);
				}
			}
		}

		private string BarWidthInches
		{
			get
			{
				CultureInfo culture = new CultureInfo(StringDecoder.Decode("?4w\u000F\t"));
				string text = barWidthInches.ToString(StringDecoder.Decode(""), culture);
				return text;
			}
			set
			{
				CultureInfo culture = new CultureInfo(StringDecoder.Decode("?4w\u000F\t"));
				double number = Convert.ToDouble(value, culture);
				string oldText = barWidthInches.ToString(StringDecoder.Decode(""), culture);
				// The bar width in inches and the bar width in mils are kept in step. Setting
				// 0.0254 inches gives 0.0254 / 0.00254 = 10 mils. Widths below 0.0001 keep the
				// previous inches value and recompute mils from it.
				if (number >= 0.0001)
				{
					barWidthInches = (float)number;
					barWidthMils = (float)number / 0.00254f;
				}
				else
				{
					barWidthInches = (float)Convert.ToDouble(oldText, culture);
					barWidthMils = barWidthInches / 0.00254f;
				}
			}
		}

		private string BarWidthMils
		{
			get
			{
				CultureInfo culture = new CultureInfo(StringDecoder.Decode("?4w\u000F\t"));
				string text = barWidthMils.ToString(StringDecoder.Decode(""), culture);
				return text;
			}
			set
			{
				CultureInfo culture = new CultureInfo(StringDecoder.Decode("?4w\u000F\t"));
				double number = Convert.ToDouble(value, culture);
				// The old value is formatted and later parsed with the thread's current culture,
				// not the fixed culture used for the new value. Both steps at least use the same
				// culture.
				string oldText = barWidthMils.ToString(StringDecoder.Decode("jtj"));
				// Values below 1 keep the previous width. "10" stores 10 mils and 10 × 0.00254 =
				// 0.0254 inches.
				if (number >= 1d)
				{
					barWidthMils = (float)number;
					barWidthInches = (float)number * 0.00254f;
				}
				else
				{
					barWidthMils = (float)Convert.ToDouble(oldText);
					barWidthInches = barWidthMils * 0.00254f;
				}
			}
		}

		private string NarrowWide
		{
			get
			{
				CultureInfo culture = new CultureInfo(StringDecoder.Decode("?4w\u000F\t"));
				string text = narrowWide.ToString(StringDecoder.Decode("jtj"), culture);
				return text;
			}
			set
			{
				CultureInfo culture = new CultureInfo(StringDecoder.Decode("?4w\u000F\t"));
				double number = Convert.ToDouble(value, culture);
				float oldValue = narrowWide;
				// Ratios of 1 or less are ignored and the old ratio stays. Type 17 always ends up
				// with 3, whatever was passed in.
				if (number <= 1d)
				{
					narrowWide = oldValue;
				}
				else
				{
					narrowWide = (float)number;
				}
				if (BarcodeType == 17)
				{
					narrowWide = 3f;
				}
			}
		}

		private BarcodeRenderer Renderer
		{
			get
			{
				return renderer;
			}
		}

		private string NumberSystem
		{
			get
			{
				string mode = StringDecoder.Decode("");
				// The getter returns the stored value only if it is one of the two accepted
				// tokens.
				if (numberSystem == StringDecoder.Decode("j"))
				{
					mode = StringDecoder.Decode("j");
				}
				if (numberSystem == StringDecoder.Decode("k"))
				{
					mode = StringDecoder.Decode("k");
				}
				return mode;
			}
			set
			{
				if (value.Equals(StringDecoder.Decode("j")))
				{
					numberSystem = StringDecoder.Decode("j");
					return;
				}
				if (value.Equals(StringDecoder.Decode("k")))
				{
					numberSystem = StringDecoder.Decode("k");
					return;
				}
				// Any value other than the two accepted tokens falls back to the first one.
				numberSystem = StringDecoder.Decode("j");
			}
		}

		private string QuietZone
		{
			get
			{
				CultureInfo culture = new CultureInfo(StringDecoder.Decode("?4w\u000F\t"));
				string text = quietZone.ToString(StringDecoder.Decode(""), culture);
				return text;
			}
			set
			{
				CultureInfo culture = new CultureInfo(StringDecoder.Decode("?4w\u000F\t"));
				double number = Convert.ToDouble(value, culture);
				quietZone = (float)number;
			}
		}

		private string CodabarStart
		{
			get
			{
				string text = StringDecoder.Decode("");
				// Each of the four stored start characters 'A' to 'D' maps back to its own decoded
				// token. Any other stored character leaves the initial decoded value.
				if (codabarStart == 'B')
				{
					text = StringDecoder.Decode("\u0018");
				}
				if (codabarStart == 'A')
				{
					text = StringDecoder.Decode("\u001B");
				}
				if (codabarStart == 'C')
				{
					text = StringDecoder.Decode("\u0019");
				}
				if (codabarStart == 'D')
				{
					text = StringDecoder.Decode("\u001E");
				}
				return text;
			}
			set
			{
				if (value.Equals(StringDecoder.Decode("\u0018")))
				{
					codabarStart = 'B';
					return;
				}
				if (value.Equals(StringDecoder.Decode("\u001B")))
				{
					codabarStart = 'A';
					return;
				}
				if (value.Equals(StringDecoder.Decode("\u0019")))
				{
					codabarStart = 'C';
					return;
				}
				if (value.Equals(StringDecoder.Decode("\u001E")))
				{
					codabarStart = 'D';
					return;
				}
				// Unknown start tokens default to 'B'. CodabarStop below follows the same mapping.
				codabarStart = 'B';
			}
		}

		private string CodabarStop
		{
			get
			{
				string text = StringDecoder.Decode("");
				if (codabarStop == 'B')
				{
					text = StringDecoder.Decode("\u0018");
				}
				if (codabarStop == 'A')
				{
					text = StringDecoder.Decode("\u001B");
				}
				if (codabarStop == 'C')
				{
					text = StringDecoder.Decode("\u0019");
				}
				if (codabarStop == 'D')
				{
					text = StringDecoder.Decode("\u001E");
				}
				return text;
			}
			set
			{
				if (value.Equals(StringDecoder.Decode("\u0018")))
				{
					codabarStop = 'B';
					return;
				}
				if (value.Equals(StringDecoder.Decode("\u001B")))
				{
					codabarStop = 'A';
					return;
				}
				if (value.Equals(StringDecoder.Decode("\u0019")))
				{
					codabarStop = 'C';
					return;
				}
				if (value.Equals(StringDecoder.Decode("\u001E")))
				{
					codabarStop = 'D';
					return;
				}
				codabarStop = 'B';
			}
		}

		private Code128Set2 Code128Set
		{
			get
			{
				Code128Set2 result = Code128Set2.B;
				// Maps EncodingMode to a Code 128 set: 'A', 'B' or 'C' select that set, '0'
				// selects Auto, and any other character yields B.
				if (EncodingMode == 'B')
				{
					result = Code128Set2.B;
				}
				if (EncodingMode == 'A')
				{
					result = Code128Set2.A;
				}
				if (EncodingMode == 'C')
				{
					result = Code128Set2.C;
				}
				if (EncodingMode == '0')
				{
					result = Code128Set2.Auto;
				}
				return result;
			}
		}

		private bool ShowText
		{
			get
			{
				return showText;
			}
			set
			{
				showText = value;
			}
		}

		private Color ForeColor
		{
			get
			{
				return TextColor;
			}
			set
			{
				TextColor = value;
			}
		}

		private Color BarcodeColor
		{
			get
			{
				return barColor;
			}
			set
			{
				barColor = value;
			}
		}

		private bool ApplyTilde
		{
			get
			{
				return EnableFunctionCodes;
			}
			set
			{
				EnableFunctionCodes = value;
			}
		}

		private string LastError
		{
			get
			{
				return lastError;
			}
		}

		private int ImageFormatIndex
		{
			get
			{
				return imageFormatIndex;
			}
			set
			{
				try
				{
					imageFormatIndex = value;
				}
				catch (Exception)
				{
					imageFormatIndex = 5;
				}
			}
		}

		private int BearerBarVert
		{
			get
			{
				return bearerBarVert;
			}
			set
			{
				try
				{
					bearerBarVert = value;
				}
				catch (Exception)
				{
					bearerBarVert = 5;
				}
			}
		}

		private bool AutoResolution
		{
			get
			{
				return autoResolution;
			}
			set
			{
				autoResolution = value;
			}
		}

		private int DotsPerInch
		{
			get
			{
				return Resolution;
			}
			set
			{
				Resolution = value;
			}
		}

		private ImageSettings2 ImageSettings
		{
			get
			{
				return imageSettings;
			}
			set
			{
				imageSettings = value;
			}
		}

		private bool UseBearerBars
		{
			get
			{
				return useBearerBars;
			}
			set
			{
				useBearerBars = value;
			}
		}

		private bool DirtyFlag
		{
			get
			{
				return dirtyFlag;
			}
			set
			{
				dirtyFlag = value;
			}
		}

		private string EncodedSuffix
		{
			get
			{
				return encodedSuffix;
			}
			set
			{
				// The value must not be empty: Substring(Length - 1, 1) throws on an empty string.
				// A terminator token is added only when it is not already the last character, so
				// setting the same value twice does not double it.
				if (value.Substring(value.Length - 1, 1) != StringDecoder.Decode("\u0006"))
				{
					encodedSuffix = value + StringDecoder.Decode("\u0006");
					return;
				}
				encodedSuffix = value;
			}
		}

		private string FontSuffix
		{
			get
			{
				return fontSuffix;
			}
			set
			{
				// Same rule as EncodedSuffix, with a different terminator token.
				if (value.Substring(value.Length - 1, 1) != StringDecoder.Decode("u"))
				{
					fontSuffix = value + StringDecoder.Decode("u");
					return;
				}
				fontSuffix = value;
			}
		}

		/// <summary>
		/// Web service entry point. It applies every request parameter to the instance, renders the
		/// barcode, and returns the image file bytes. State is kept in instance fields, so the
		/// order in which the fields are set matters.
		/// </summary>
		[WebMethod]
		public byte[] Linear(string Barcode, string CodeType,  string Code128Set, bool ShowText, bool ApplyTilde, bool CheckChar, bool CheckCharText, string ImageFormat, int Resolution, int Rotate, float LeftMargin, float TopMargin, float NarrowWide, string TextMargin, float PostnetTall, float PostnetShort, string PostnetSpacing, string BackGroundColor, string BarcodeColor, string CodabarStartChar, string CodabarStopChar,  string BarHeight, string XDimMils, int BearerBarHoriz, int BearerBarVert, string WhiteBarInc, int CharGrouping, int DPI)
		{
			// These property setters apply their own clamps. The code type has not been chosen yet
			// at this point, so any BarcodeType they read is still the old value.
			WhiteBarIncrease = WhiteBarInc;
			this.CharGrouping = CharGrouping.ToString();
			HorizontalBearerBar = BearerBarHoriz.ToString();
			VerticalBearerBar = BearerBarVert.ToString();
			CodabarStart = CodabarStartChar;
			CodabarStop = CodabarStopChar;
			TextColor = System.Drawing.Color.FromName(BarcodeColor);
			backColor = System.Drawing.Color.FromName(BackGroundColor);
			barColor = System.Drawing.Color.FromName(BarcodeColor);
			// Convert.ToChar needs Code128Set to be exactly one character and throws otherwise.
			// For plain "CODE128" this parameter-supplied mode stays in effect.
			EncodingMode = Convert.ToChar(Code128Set);
			topMargin = TopMargin;
			leftMargin = LeftMargin;
			narrowWide = NarrowWide;
			this.TextMargin = TextMargin;
			postnetTall = PostnetTall;
			postnetShort = PostnetShort;
			this.PostnetSpacing = PostnetSpacing;
			this.ShowText = ShowText;
			// The bar width in mils also sets barWidthInches, so text like "10" gives 0.0254
			// inches.
			BarWidthMils = XDimMils;	
			// Here Resolution is the int parameter, which hides the field of the same name. A DPI
			// outside 72 to 600, such as 1200 or 50, becomes 96. DotsPerInch later copies this
			// value into the field.
			if(DPI < 72 || DPI >600)
			{
				Resolution = 96;
			}
			else
			{
				Resolution = DPI;
			}
			BarHeightInches = BarHeight;
			rotate = Rotate;
			// The code type is upper-cased first, so matching ignores case: "code39" selects type
			// 0.
			string codetype =	CodeType.ToUpper();
			
				switch (codetype)
					{
					case "CODE128":
						{
							this.BarcodeType = 13;
							break;
						}

					case "CODE128A":
						{
							this.BarcodeType = 13;
							this.EncodingMode = 'A';
							break;
						}

					case "CODE128B":
						{
							this.BarcodeType = 13;
							this.EncodingMode = 'B';
							break;
						}

					case "CODE128C":
						{
							this.BarcodeType = 13;
							this.EncodingMode = 'C';
							break;
						}

					case "CODE39":
						{
							this.BarcodeType = 0;
							break;
						}

					case "CODE39 EXTENDED":
						{
							this.BarcodeType = 1;
							break;
						}

					case "CODABAR":
						{
							this.BarcodeType = 4;
							break;
						}

					case "PLANET":
						{
							this.BarcodeType = 16;
							break;
						}

					case "POSTNET":
						{
							this.BarcodeType = 15;
							break;
						}

					case "UPC E":
						{
							this.BarcodeType = 12;
							break;
						}

					case "EAN 13":
						{
							this.BarcodeType = 10;
							break;
						}

					case "EAN 13 WITH AUTOADDON":
						{
							this.BarcodeType = 10;
							break;
						}

					case "EAN 2":
						{
							this.BarcodeType = 10;
							break;
						}

					// Names not in the literal cases are compared with further decoded names. Any
					// name that still does not match falls back to Code 128 set A.
					default:
						{
							if (codetype == StringDecoder.Decode("\u001F\u001B\u0014ki"))
							{
								this.BarcodeType = 10;
							}
							else if (codetype == StringDecoder.Decode("\u001F\u001B\u0014b"))
							{
								this.BarcodeType = 11;
							}
							else if (codetype == StringDecoder.Decode("\u0017\u001B\u000Eho"))
							{
								this.BarcodeType = 8;
							}
							else if (codetype == StringDecoder.Decode("\u0017\t\u0013"))
							{
								this.BarcodeType = 5;
							}
							else if (codetype == StringDecoder.Decode("\u000F\n\u0019\u001B"))
							{
								this.BarcodeType = 6;
							}
							else
							{
								this.BarcodeType = 13;
								this.EncodingMode = 'A';
							}
							break;
						}
					}
			// These assignments run after the switch. CheckChar and CheckCharText force their
			// values based on BarcodeType, so they only take effect correctly now that the type is
			// known.
			topMargin = TopMargin;
			leftMargin = LeftMargin;
			narrowWide = NarrowWide;
			this.TextMargin = TextMargin;
			postnetTall = PostnetTall;
			postnetShort = PostnetShort;
			this.PostnetSpacing = PostnetSpacing;
			this.ShowText = ShowText;
			this.DotsPerInch = Resolution;
			rotate = Rotate;
			// An input equal to the Barcode setter's ignored token leaves the previously stored
			// data in place.
			this.Barcode = Barcode;
			this.CheckChar = CheckChar;
			this.CheckCharText = CheckCharText;
			this.ApplyTilde = ApplyTilde;

			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			// RenderBitmap draws from all the fields set above. The image format string is
			// compared exactly, so "GIF" and "Tiff" match only in that case.
			Bitmap dib = RenderBitmap();
			if (ImageFormat == StringDecoder.Decode("\n\u0014\u001D"))
			{
				dib.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
			}
			else if (ImageFormat == "GIF")
			{
				dib.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
			}
			else if (ImageFormat == StringDecoder.Decode("\u0010\n\u001D"))
			{
				// This branch uses the second encoder returned by GetImageEncoders and passes a
				// quality parameter of 100. The result depends on the order in which the platform
				// lists its encoders.
				ImageCodecInfo[] encs = ImageCodecInfo.GetImageEncoders();
				long quality = 100;
				EncoderParameters ecp = new EncoderParameters();
				EncoderParameter parm = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality,quality);
	                    
				ecp.Param[0] = parm;
				dib.Save(ms, encs[1], ecp); 
			}
			else if (ImageFormat == StringDecoder.Decode("\r\u0017\u001C"))
			{
				dib.Save(ms, System.Drawing.Imaging.ImageFormat.Wmf);
			}
			else if (ImageFormat == "Tiff")
			{
				dib.Save(ms, System.Drawing.Imaging.ImageFormat.Tiff);
			}
			else if (ImageFormat == StringDecoder.Decode("\u0018\u0017\n"))
			{
				dib.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
			}
			else
			{
				// Any unrecognised format string produces JPEG.
				dib.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
			}
            
			// The bitmap is disposed once it has been written into the stream. ToArray copies the
			// stream's contents, so the returned array does not depend on the stream.
			dib.Dispose();
			return ms.ToArray() ;
		}

		/// <summary>
		/// Lengthens a short code by inserting a run of filler characters. Where the run goes, and
		/// which input digits are kept, depends on the last character.
		/// </summary>
		private string ExpandUpcE(string s)
		{	
			string  varTemp ="";
			// A six-character input gets one decoded character added at the front. After that,
			// only seven-character input is expanded; any other length returns varTemp as it was
			// first set.
			if (s.Length == 6 )
				s = StringDecoder.Decode("j") + s;
			if (s.Length != 7)
				return varTemp;
			string str1="";
			string str2="";
			string str3="";
			string str4="";
			string str5="";
			string str6="";
			string str7="";
			str1 = s.Substring(0,1);
			str2 = s.Substring(1,1);
			str3 = s.Substring(2,1);
			str4 = s.Substring(3,1);
			str5 = s.Substring(4,1);
			str6 = s.Substring(5,1);
			str7 = s.Substring(6,1);
			
			string lastChar =str7;
			// The first three last-character tokens give the same layout: characters 1 to 3, then
			// character 7, then the filler, then characters 4 to 6.
			if (lastChar == StringDecoder.Decode("j"))
			{
				varTemp = str1 + str2 + str3 + str7 + StringDecoder.Decode("jjjj") + str4 + str5 + str6;
			}
			else if (lastChar == StringDecoder.Decode("k"))
			{
				varTemp = str1 + str2 + str3 + str7+ StringDecoder.Decode("jjjj") + str4 + str5 + str6;
			}
			else if (lastChar == StringDecoder.Decode("h"))
			{
				varTemp = str1 + str2 + str3 + str7+ StringDecoder.Decode("jjjj") + str4 + str5 + str6;
			}
			else if (lastChar == StringDecoder.Decode("i"))
			{
				// For this token, the first four characters come before a longer filler, and
				// characters 5 and 6 follow it.
				varTemp = str1 + str2 + str3 + str4 + StringDecoder.Decode("jjjjj") + str5 + str6;
			}
			else if (lastChar == StringDecoder.Decode("n"))
			{
				// For this token, the first five characters come before the longer filler, and
				// character 6 closes the result.
				varTemp = str1 + str2 + str3 + str4 + str5 + StringDecoder.Decode("jjjjj") + str6;
			}
			else if (lastChar == StringDecoder.Decode("o"))
			{
				// The remaining tokens keep characters 1 to 6 in order, then the filler, then
				// character 7 last.
				varTemp = str1 + str2 + str3 + str4 + str5 + str6 + StringDecoder.Decode("jjjj") + str7;
			}
			else if (lastChar == StringDecoder.Decode("l"))
			{
				varTemp = str1 + str2 + str3 + str4 + str5 + str6 + StringDecoder.Decode("jjjj") + str7;
			}
			else if (lastChar == StringDecoder.Decode("m"))
			{
				varTemp = str1 + str2 + str3 + str4 + str5 + str6 + StringDecoder.Decode("jjjj") + str7;
			}
			else if (lastChar == StringDecoder.Decode("b"))
			{
				varTemp = str1 + str2 + str3 + str4 + str5 + str6 + StringDecoder.Decode("jjjj") + str7;
			}
			else if (lastChar == StringDecoder.Decode("c"))
			{
				varTemp = str1 + str2 + str3 + str4 + str5 + str6 + StringDecoder.Decode("jjjj") + str7;
			}
			// If the last character matches no branch, varTemp is returned as first set.
			return varTemp;
		}
	}
}
