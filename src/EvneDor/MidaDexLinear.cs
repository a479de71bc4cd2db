/*
 * Builds one SOAP web service object that holds, per instance, a set of string lookup tables and
 * the option and layout fields used when drawing. The constructor first fills every table: each
 * one is either a jagged array of two-element rows (a key literal and a pattern literal) or a flat
 * array read by position, and nearly every string goes through StringDecoder.Decode. It then gives
 * the option fields their starting colors, sizes, margins, flags and resolution, zeroes the layout
 * working fields and creates the label font. ResetState is called last. Several tables repeat the
 * same literals, and a few field pairs differ only in letter case.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace EvneDor
{
	[SoapDocumentService(RoutingStyle = SoapServiceRoutingStyle.RequestElement)]
	[WebService(Namespace="http://www.linear-service.example")]
	public partial class MidaDexLinear : System.Web.Services.WebService
	{
		/// <summary>
		/// The constructor sets this to null and adds nothing to it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Every string[][] table in this class has the same two-column rows: row[0] holds the key
		/// and row[1] holds the pattern, both returned by Decode. Lookups therefore compare against
		/// row[0] and read row[1].
		/// </summary>
		private string[][] Code39Table;
		/// <summary>
		/// Ten rows. Their keys follow the same ten-key order used by msiPatterns, the
		/// four-character tables, postnetPatterns and planetPatterns.
		/// </summary>
		private string[][] twoOfFivePatterns;
		/// <summary>
		/// Ten rows of eight-character pattern literals, in the shared ten-key order.
		/// </summary>
		private string[][] msiPatterns;
		/// <summary>
		/// Eleven rows: the ten shared keys, then one extra key.
		/// </summary>
		private string[][] mod11Symbols;
		/// <summary>
		/// Twenty rows: the ten shared keys, then ten further key literals.
		/// </summary>
		private string[][] mod16Symbols;
		/// <summary>
		/// The pattern literals here are identical, row for row, to those in RightTableC,
		/// leftOddPatterns, LeftTableB and RightTableB. Each table is still its own array, so
		/// editing one leaves the other four as they are.
		/// </summary>
		private string[][] LeftTableA;
		private string[][] RightTableC;
		/// <summary>
		/// Paired with leftEvenPatterns: for each key, the two pattern literals are each other's
		/// reverse.
		/// </summary>
		private string[][] leftOddPatterns;
		/// <summary>
		/// Holds the same literals as LeftTableAlt, in a separate array.
		/// </summary>
		private string[][] leftEvenPatterns;
		/// <summary>
		/// 128 entries read by position, so valid indexes are 0 to 127. Every character in every
		/// literal here is also a key literal of Code39Table.
		/// </summary>
		private string[] CharCodeMap;
		/// <summary>
		/// 47 rows of six-character patterns. Four of its keys are two-character literals, and
		/// these start most entries of CharTable.
		/// </summary>
		private string[][] CodeTable;
		/// <summary>
		/// 128 entries laid out like CharCodeMap, index for index, with CodeTable's two-character
		/// keys in place of CharCodeMap's one-character prefixes.
		/// </summary>
		private string[] CharTable;
		/// <summary>
		/// Ten six-character entries. Entry i is secondaryParityPatterns[i] with its two characters
		/// swapped.
		/// </summary>
		private string[] primaryParityPatterns;
		private string[] secondaryParityPatterns;
		private string[][] LeftTableB;
		private string[][] LeftTableAlt;
		private string[][] RightTableB;
		/// <summary>
		/// Ten five-character entries over two characters. For entries 1 to 9, the positions of the
		/// first character match where checkParityPatterns puts its first character.
		/// </summary>
		private string[] ParityPatterns;
		private string[] checkParityPatterns;
		/// <summary>
		/// 103 six-character patterns. CodeSetA, CodeSetB and CodeSetC also have 103 entries each,
		/// so one index selects matching entries in all four arrays.
		/// </summary>
		private string[] codeValues;
		/// <summary>
		/// Holds 103 entries, aligned by index with codeValues.
		/// </summary>
		private string[] CodeSetA;
		/// <summary>
		/// Holds 103 entries, aligned by index with codeValues. Its first 64 literals match
		/// CodeSetA.
		/// </summary>
		private string[] CodeSetB;
		/// <summary>
		/// Holds 103 entries, aligned by index with codeValues. Entries 0 to 99 are two-character
		/// literals.
		/// </summary>
		private string[] CodeSetC;
		/// <summary>
		/// For each key, this pattern literal is the planetPatterns literal for the same key with
		/// its two characters swapped.
		/// </summary>
		private string[][] postnetPatterns;
		private string[][] planetPatterns;
		/// <summary>
		/// 128 entries read by position. Their lengths vary, so callers must not assume a fixed
		/// width.
		/// </summary>
		private string[] asciiPatterns;
		/// <summary>
		/// 128 entries read by position. Some are built with char.ToString and never pass through
		/// Decode.
		/// </summary>
		private string[] pairValues;
		/// <summary>
		/// Starts at 13 and symbolMode starts at 2. Nothing in the constructor checks a range for
		/// either.
		/// </summary>
		private int BarcodeType;
		private int symbolMode;
		/// <summary>
		/// Starts as the Decode result of an eight-character literal that uses only the ten shared
		/// single-character key literals.
		/// </summary>
		private string InputData;
		/// <summary>
		/// Starts true, while checkCharText starts false. The two flags are set independently.
		/// </summary>
		private bool AddChecksum;
		private bool checkCharText;
		/// <summary>
		/// postnetTall, postnetShort and postnetSpacing start at 0.3226, 0.127 and 0.066. The tall
		/// value is about 2.54 times the short one.
		/// </summary>
		private float postnetTall;
		private float postnetShort;
		private float postnetSpacing;
		/// <summary>
		/// Differs from LeftMargin only by case. This one starts at 0.2 and LeftMargin starts at 0,
		/// so an edit to the wrong one changes a different value.
		/// </summary>
		private float leftMargin;
		/// <summary>
		/// Differs from TopMargin only by case. This one starts at 0.2 and TopMargin starts at 0.
		/// </summary>
		private float topMargin;
		/// <summary>
		/// Separate from showLabel; both start true.
		/// </summary>
		private bool showText;
		private Color TextColor;
		private Color barColor;
		private Color backColor;
		/// <summary>
		/// codabarStart and codabarStop are plain char literals ('A' and 'B') and do not go through
		/// Decode.
		/// </summary>
		private char codabarStart;
		private char codabarStop;
		/// <summary>
		/// A char that starts as the digit character '0', not the numeric value zero.
		/// </summary>
		private char EncodingMode;
		/// <summary>
		/// Differs from BarHeight only by case. This one starts at 1 and BarHeight starts at 0.
		/// </summary>
		private float barHeight;
		/// <summary>
		/// barWidthInches starts at 0.026 and barWidthMils at 10. The constructor derives neither
		/// from the other.
		/// </summary>
		private float barWidthInches;
		private float barWidthMils;
		/// <summary>
		/// Starts at 2.
		/// </summary>
		private float narrowWide;
		private float textMargin;
		/// <summary>
		/// Starts as the Decode result of an empty literal, with both add-on flags below false.
		/// </summary>
		private string AddOnCode;
		private bool HasTwoDigitAddOn;
		private bool HasFiveDigitAddOn;
		/// <summary>
		/// Starts as the Decode result of a one-character literal that is also one of the ten
		/// shared keys.
		/// </summary>
		private string numberSystem;
		/// <summary>
		/// Starts at 0.5.
		/// </summary>
		private float quietZone;
		private int rotate;
		private int imageMode;
		private bool EnableFunctionCodes;
		/// <summary>
		/// Starts at 96, and autoResolution starts true.
		/// </summary>
		private int Resolution;
		/// <summary>
		/// Starts as the Decode result of an empty literal.
		/// </summary>
		private string lastError;
		private int imageFormatIndex;
		/// <summary>
		/// Starts at 5, but useBearerBars starts false.
		/// </summary>
		private int bearerBarVert;
		private bool autoResolution;
		private int scaleMode;
		private bool showLabel;
		private bool useBearerBars;
		/// <summary>
		/// fontSuffix and encodedSuffix both start as the Decode result of an empty literal.
		/// </summary>
		private string fontSuffix;
		private string encodedSuffix;
		/// <summary>
		/// Starts false.
		/// </summary>
		private bool dirtyFlag;
		/// <summary>
		/// This field and those down to interCharGap are layout working values. The constructor
		/// sets each one to 0, apart from the case-twin option fields above.
		/// </summary>
		private float LeftMargin;
		private float TopMargin;
		private float textGap;
		private float ModuleWidth;
		private float BarHeight;
		private float wideElementWidth;
		private float AddOnGap;
		/// <summary>
		/// A running horizontal position; starts at 0.
		/// </summary>
		private float CurrentX;
		private float LongBarHeight;
		private float extraBarHeight;
		private float interCharGap;
		/// <summary>
		/// Starts as the Decode result of an empty literal, as CheckCharacter does.
		/// </summary>
		private string EncodedData;
		/// <summary>
		/// LeadingDigits and TrailingDigits start from the same one-character literal.
		/// </summary>
		private string LeadingDigits;
		private string TrailingDigits;
		private string CheckCharacter;
		/// <summary>
		/// Created empty in the constructor, so appending to it never meets a null builder.
		/// </summary>
		private StringBuilder DisplayText;
		/// <summary>
		/// Starts as default(BarLayout).
		/// </summary>
		private BarLayout cursor;
		/// <summary>
		/// Starts as the default value of the nested ErrorState type.
		/// </summary>
		private ErrorState errorState;
		/// <summary>
		/// Starts true.
		/// </summary>
		private bool drawBars;
		private int charGrouping;
		private float SideBorderWidth;
		private float BorderThickness;
		private float AddOnSpacingFactor;
		/// <summary>
		/// A 9-point font whose family name comes from Decode. This instance creates and holds it.
		/// </summary>
		private Font labelFont;
		/// <summary>
		/// The constructor body does not assign this field, so it is null when ResetState is
		/// called.
		/// </summary>
		private Font textFont;
		private string labelText;
		/// <summary>
		/// Starts null.
		/// </summary>
		private Bitmap outputImage;
		/// <summary>
		/// Starts false.
		/// </summary>
		private bool IsSimpleNumeric;
		/// <summary>
		/// Starts as the Decode result of an empty literal.
		/// </summary>
		private string LastDecoded;
		/// <summary>
		/// renderer and imageSettings are not assigned in the constructor body, so they hold their
		/// types' default values when ResetState is called.
		/// </summary>
		private BarcodeRenderer renderer;
		private ImageSettings2 imageSettings;

		/// <summary>
		/// Fills the fields in three stages: every table, then the option and layout defaults, then
		/// ResetState. No table initializer here reads another table, so the table blocks can be
		/// reordered among themselves. ResetState must stay after every assignment, because any
		/// field assigned below that call would still hold its type default while ResetState runs.
		/// Each construction allocates new arrays and calls Decode again, so no two instances share
		/// a table.
		/// </summary>
		public MidaDexLinear()
		{
			this.components = null;
			// 44 rows. Rows 0 to 9 use the ten shared single-character keys, rows 10 to 35 use 26
			// control-character key literals, and rows 36 to 43 use eight more. All 44 key
			// literals are distinct. Each pattern literal is nine characters made only of '4' and
			// '-'. CharCodeMap is written entirely in these key literals, so changing a key here
			// means checking CharCodeMap too.
			this.Code39Table = new string[][]
			{
				new string[]
				{
					StringDecoder.Decode("j"),
					StringDecoder.Decode("444--4-44")
				},
				new string[]
				{
					StringDecoder.Decode("k"),
					StringDecoder.Decode("-44-4444-")
				},
				new string[]
				{
					StringDecoder.Decode("h"),
					StringDecoder.Decode("44--4444-")
				},
				new string[]
				{
					StringDecoder.Decode("i"),
					StringDecoder.Decode("-4--44444")
				},
				new string[]
				{
					StringDecoder.Decode("n"),
					StringDecoder.Decode("444--444-")
				},
				new string[]
				{
					StringDecoder.Decode("o"),
					StringDecoder.Decode("-44--4444")
				},
				new string[]
				{
					StringDecoder.Decode("l"),
					StringDecoder.Decode("44---4444")
				},
				new string[]
				{
					StringDecoder.Decode("m"),
					StringDecoder.Decode("444-44-4-")
				},
				new string[]
				{
					StringDecoder.Decode("b"),
					StringDecoder.Decode("-44-44-44")
				},
				new string[]
				{
					StringDecoder.Decode("c"),
					StringDecoder.Decode("44--44-44")
				},
				new string[]
				{
					StringDecoder.Decode("\u001b"),
					StringDecoder.Decode("-4444-44-")
				},
				new string[]
				{
					StringDecoder.Decode("\u0018"),
					StringDecoder.Decode("44-44-44-")
				},
				new string[]
				{
					StringDecoder.Decode("\u0019"),
					StringDecoder.Decode("-4-44-444")
				},
				new string[]
				{
					StringDecoder.Decode("\u001e"),
					StringDecoder.Decode("4444--44-")
				},
				new string[]
				{
					StringDecoder.Decode("\u001f"),
					StringDecoder.Decode("-444--444")
				},
				new string[]
				{
					StringDecoder.Decode("\u001c"),
					StringDecoder.Decode("44-4--444")
				},
				new string[]
				{
					StringDecoder.Decode("\u001d"),
					StringDecoder.Decode("44444--4-")
				},
				new string[]
				{
					StringDecoder.Decode("\u0012"),
					StringDecoder.Decode("-4444--44")
				},
				new string[]
				{
					StringDecoder.Decode("\u0013"),
					StringDecoder.Decode("44-44--44")
				},
				new string[]
				{
					StringDecoder.Decode("\u0010"),
					StringDecoder.Decode("4444---44")
				},
				new string[]
				{
					StringDecoder.Decode("\u0011"),
					StringDecoder.Decode("-444444--")
				},
				new string[]
				{
					StringDecoder.Decode("\u0016"),
					StringDecoder.Decode("44-4444--")
				},
				new string[]
				{
					StringDecoder.Decode("\u0017"),
					StringDecoder.Decode("-4-4444-4")
				},
				new string[]
				{
					StringDecoder.Decode("\u0014"),
					StringDecoder.Decode("4444-44--")
				},
				new string[]
				{
					StringDecoder.Decode("\u0015"),
					StringDecoder.Decode("-444-44-4")
				},
				new string[]
				{
					StringDecoder.Decode("\n"),
					StringDecoder.Decode("44-4-44-4")
				},
				new string[]
				{
					StringDecoder.Decode("\u000b"),
					StringDecoder.Decode("444444---")
				},
				new string[]
				{
					StringDecoder.Decode("\b"),
					StringDecoder.Decode("-44444--4")
				},
				new string[]
				{
					StringDecoder.Decode("\t"),
					StringDecoder.Decode("44-444--4")
				},
				new string[]
				{
					StringDecoder.Decode("\u000e"),
					StringDecoder.Decode("4444-4--4")
				},
				new string[]
				{
					StringDecoder.Decode("\u000f"),
					StringDecoder.Decode("--444444-")
				},
				new string[]
				{
					StringDecoder.Decode("\f"),
					StringDecoder.Decode("4--44444-")
				},
				new string[]
				{
					StringDecoder.Decode("\r"),
					StringDecoder.Decode("---444444")
				},
				new string[]
				{
					StringDecoder.Decode("\u0002"),
					StringDecoder.Decode("4-44-444-")
				},
				new string[]
				{
					StringDecoder.Decode("\u0003"),
					StringDecoder.Decode("--44-4444")
				},
				new string[]
				{
					StringDecoder.Decode("\0"),
					StringDecoder.Decode("4--4-4444")
				},
				new string[]
				{
					StringDecoder.Decode("w"),
					StringDecoder.Decode("4-4444-4-")
				},
				new string[]
				{
					StringDecoder.Decode("t"),
					StringDecoder.Decode("--4444-44")
				},
				new string[]
				{
					StringDecoder.Decode("z"),
					StringDecoder.Decode("4--444-44")
				},
				new string[]
				{
					StringDecoder.Decode("~"),
					StringDecoder.Decode("4-4-4-444")
				},
				new string[]
				{
					StringDecoder.Decode("u"),
					StringDecoder.Decode("4-4-444-4")
				},
				new string[]
				{
					StringDecoder.Decode("q"),
					StringDecoder.Decode("4-444-4-4")
				},
				new string[]
				{
					StringDecoder.Decode("\u007f"),
					StringDecoder.Decode("444-4-4-4")
				},
				new string[]
				{
					StringDecoder.Decode("p"),
					StringDecoder.Decode("4-44-4-44")
				}
			};
			// Ten rows of five-character literals made of '4' and '-'. Rows 1 to 8 carry the same
			// pattern literals as rows 1 to 8 of mod11Symbols; rows 0 and 9 differ between the two
			// tables.
			this.twoOfFivePatterns = new string[][]
			{
				new string[]
				{
					StringDecoder.Decode("j"),
					StringDecoder.Decode("44--4")
				},
				new string[]
				{
					StringDecoder.Decode("k"),
					StringDecoder.Decode("-444-")
				},
				new string[]
				{
					StringDecoder.Decode("h"),
					StringDecoder.Decode("4-44-")
				},
				new string[]
				{
					StringDecoder.Decode("i"),
					StringDecoder.Decode("--444")
				},
				new string[]
				{
					StringDecoder.Decode("n"),
					StringDecoder.Decode("44-4-")
				},
				new string[]
				{
					StringDecoder.Decode("o"),
					StringDecoder.Decode("-4-44")
				},
				new string[]
				{
					StringDecoder.Decode("l"),
					StringDecoder.Decode("4--44")
				},
				new string[]
				{
					StringDecoder.Decode("m"),
					StringDecoder.Decode("444--")
				},
				new string[]
				{
					StringDecoder.Decode("b"),
					StringDecoder.Decode("-44-4")
				},
				new string[]
				{
					StringDecoder.Decode("c"),
					StringDecoder.Decode("4-4-4")
				}
			};
			// Each eight-character literal splits into four two-character units, each either '4-'
			// or '-4'. If '-4' is read as 1, row n spells n in four binary digits. For example,
			// row 6 is '4-', '-4', '-4', '4-', which reads 0110, and row 9 is '-4', '4-', '4-',
			// '-4', which reads 1001.
			this.msiPatterns = new string[][]
			{
				new string[]
				{
					StringDecoder.Decode("j"),
					StringDecoder.Decode("4-4-4-4-")
				},
				new string[]
				{
					StringDecoder.Decode("k"),
					StringDecoder.Decode("4-4-4--4")
				},
				new string[]
				{
					StringDecoder.Decode("h"),
					StringDecoder.Decode("4-4--44-")
				},
				new string[]
				{
					StringDecoder.Decode("i"),
					StringDecoder.Decode("4-4--4-4")
				},
				new string[]
				{
					StringDecoder.Decode("n"),
					StringDecoder.Decode("4--44-4-")
				},
				new string[]
				{
					StringDecoder.Decode("o"),
					StringDecoder.Decode("4--44--4")
				},
				new string[]
				{
					StringDecoder.Decode("l"),
					StringDecoder.Decode("4--4-44-")
				},
				new string[]
				{
					StringDecoder.Decode("m"),
					StringDecoder.Decode("4--4-4-4")
				},
				new string[]
				{
					StringDecoder.Decode("b"),
					StringDecoder.Decode("-44-4-4-")
				},
				new string[]
				{
					StringDecoder.Decode("c"),
					StringDecoder.Decode("-44-4--4")
				}
			};
			// Eleven rows of five-character literals. Row 10 adds the key literal 'w', which
			// Code39Table also uses as a key.
			this.mod11Symbols = new string[][]
			{
				new string[]
				{
					StringDecoder.Decode("j"),
					StringDecoder.Decode("4444-")
				},
				new string[]
				{
					StringDecoder.Decode("k"),
					StringDecoder.Decode("-444-")
				},
				new string[]
				{
					StringDecoder.Decode("h"),
					StringDecoder.Decode("4-44-")
				},
				new string[]
				{
					StringDecoder.Decode("i"),
					StringDecoder.Decode("--444")
				},
				new string[]
				{
					StringDecoder.Decode("n"),
					StringDecoder.Decode("44-4-")
				},
				new string[]
				{
					StringDecoder.Decode("o"),
					StringDecoder.Decode("-4-44")
				},
				new string[]
				{
					StringDecoder.Decode("l"),
					StringDecoder.Decode("4--44")
				},
				new string[]
				{
					StringDecoder.Decode("m"),
					StringDecoder.Decode("444--")
				},
				new string[]
				{
					StringDecoder.Decode("b"),
					StringDecoder.Decode("-44-4")
				},
				new string[]
				{
					StringDecoder.Decode("c"),
					StringDecoder.Decode("-4444")
				},
				new string[]
				{
					StringDecoder.Decode("w"),
					StringDecoder.Decode("44-44")
				}
			};
			// Twenty rows of seven-character literals made of '4' and '-'. Rows 10 to 19 add the
			// keys w, ~, `, u, t and q plus four control-character literals. All of these except `
			// are also Code39Table keys.
			this.mod16Symbols = new string[][]
			{
				new string[]
				{
					StringDecoder.Decode("j"),
					StringDecoder.Decode("44444--")
				},
				new string[]
				{
					StringDecoder.Decode("k"),
					StringDecoder.Decode("4444--4")
				},
				new string[]
				{
					StringDecoder.Decode("h"),
					StringDecoder.Decode("444-44-")
				},
				new string[]
				{
					StringDecoder.Decode("i"),
					StringDecoder.Decode("--44444")
				},
				new string[]
				{
					StringDecoder.Decode("n"),
					StringDecoder.Decode("44-44-4")
				},
				new string[]
				{
					StringDecoder.Decode("o"),
					StringDecoder.Decode("-4444-4")
				},
				new string[]
				{
					StringDecoder.Decode("l"),
					StringDecoder.Decode("4-4444-")
				},
				new string[]
				{
					StringDecoder.Decode("m"),
					StringDecoder.Decode("4-44-44")
				},
				new string[]
				{
					StringDecoder.Decode("b"),
					StringDecoder.Decode("4--4444")
				},
				new string[]
				{
					StringDecoder.Decode("c"),
					StringDecoder.Decode("-44-444")
				},
				new string[]
				{
					StringDecoder.Decode("w"),
					StringDecoder.Decode("444--44")
				},
				new string[]
				{
					StringDecoder.Decode("~"),
					StringDecoder.Decode("44--444")
				},
				new string[]
				{
					StringDecoder.Decode("`"),
					StringDecoder.Decode("-444-4-")
				},
				new string[]
				{
					StringDecoder.Decode("u"),
					StringDecoder.Decode("-4-444-")
				},
				new string[]
				{
					StringDecoder.Decode("t"),
					StringDecoder.Decode("-4-4-44")
				},
				new string[]
				{
					StringDecoder.Decode("q"),
					StringDecoder.Decode("44-4-4-")
				},
				new string[]
				{
					StringDecoder.Decode("\u001b"),
					StringDecoder.Decode("44--4-4")
				},
				new string[]
				{
					StringDecoder.Decode("\u0018"),
					StringDecoder.Decode("4-4-44-")
				},
				new string[]
				{
					StringDecoder.Decode("\u0019"),
					StringDecoder.Decode("444-4--")
				},
				new string[]
				{
					StringDecoder.Decode("\u001e"),
					StringDecoder.Decode("444---4")
				}
			};
			// Ten rows in the shared key order. Each pattern literal has four characters drawn
			// from k, h, i and n, the same letters used in the CodeTable and codeValues patterns.
			this.LeftTableA = new string[][]
			{
				new string[]
				{
					StringDecoder.Decode("j"),
					StringDecoder.Decode("ihkk")
				},
				new string[]
				{
					StringDecoder.Decode("k"),
					StringDecoder.Decode("hhhk")
				},
				new string[]
				{
					StringDecoder.Decode("h"),
					StringDecoder.Decode("hkhh")
				},
				new string[]
				{
					StringDecoder.Decode("i"),
					StringDecoder.Decode("knkk")
				},
				new string[]
				{
					StringDecoder.Decode("n"),
					StringDecoder.Decode("kkih")
				},
				new string[]
				{
					StringDecoder.Decode("o"),
					StringDecoder.Decode("khik")
				},
				new string[]
				{
					StringDecoder.Decode("l"),
					StringDecoder.Decode("kkkn")
				},
				new string[]
				{
					StringDecoder.Decode("m"),
					StringDecoder.Decode("kikh")
				},
				new string[]
				{
					StringDecoder.Decode("b"),
					StringDecoder.Decode("khki")
				},
				new string[]
				{
					StringDecoder.Decode("c"),
					StringDecoder.Decode("ikkh")
				}
			};
			// Row for row, the same key and pattern literals as LeftTableA, held in a separate
			// array.
			this.RightTableC = new string[][]
			{
				new string[]
				{
					StringDecoder.Decode("j"),
					StringDecoder.Decode("ihkk")
				},
				new string[]
				{
					StringDecoder.Decode("k"),
					StringDecoder.Decode("hhhk")
				},
				new string[]
				{
					StringDecoder.Decode("h"),
					StringDecoder.Decode("hkhh")
				},
				new string[]
				{
					StringDecoder.Decode("i"),
					StringDecoder.Decode("knkk")
				},
				new string[]
				{
					StringDecoder.Decode("n"),
					StringDecoder.Decode("kkih")
				},
				new string[]
				{
					StringDecoder.Decode("o"),
					StringDecoder.Decode("khik")
				},
				new string[]
				{
					StringDecoder.Decode("l"),
					StringDecoder.Decode("kkkn")
				},
				new string[]
				{
					StringDecoder.Decode("m"),
					StringDecoder.Decode("kikh")
				},
				new string[]
				{
					StringDecoder.Decode("b"),
					StringDecoder.Decode("khki")
				},
				new string[]
				{
					StringDecoder.Decode("c"),
					StringDecoder.Decode("ikkh")
				}
			};
			// Row for row, the same literals as LeftTableA.
			this.leftOddPatterns = new string[][]
			{
				new string[]
				{
					StringDecoder.Decode("j"),
					StringDecoder.Decode("ihkk")
				},
				new string[]
				{
					StringDecoder.Decode("k"),
					StringDecoder.Decode("hhhk")
				},
				new string[]
				{
					StringDecoder.Decode("h"),
					StringDecoder.Decode("hkhh")
				},
				new string[]
				{
					StringDecoder.Decode("i"),
					StringDecoder.Decode("knkk")
				},
				new string[]
				{
					StringDecoder.Decode("n"),
					StringDecoder.Decode("kkih")
				},
				new string[]
				{
					StringDecoder.Decode("o"),
					StringDecoder.Decode("khik")
				},
				new string[]
				{
					StringDecoder.Decode("l"),
					StringDecoder.Decode("kkkn")
				},
				new string[]
				{
					StringDecoder.Decode("m"),
					StringDecoder.Decode("kikh")
				},
				new string[]
				{
					StringDecoder.Decode("b"),
					StringDecoder.Decode("khki")
				},
				new string[]
				{
					StringDecoder.Decode("c"),
					StringDecoder.Decode("ikkh")
				}
			};
			// Each literal is the reverse of the literal for the same key in leftOddPatterns. Row
			// 0 is 'kkhi' against 'ihkk', and row 4 is 'hikk' against 'kkih'.
			this.leftEvenPatterns = new string[][]
			{
				new string[]
				{
					StringDecoder.Decode("j"),
					StringDecoder.Decode("kkhi")
				},
				new string[]
				{
					StringDecoder.Decode("k"),
					StringDecoder.Decode("khhh")
				},
				new string[]
				{
					StringDecoder.Decode("h"),
					StringDecoder.Decode("hhkh")
				},
				new string[]
				{
					StringDecoder.Decode("i"),
					StringDecoder.Decode("kknk")
				},
				new string[]
				{
					StringDecoder.Decode("n"),
					StringDecoder.Decode("hikk")
				},
				new string[]
				{
					StringDecoder.Decode("o"),
					StringDecoder.Decode("kihk")
				},
				new string[]
				{
					StringDecoder.Decode("l"),
					StringDecoder.Decode("nkkk")
				},
				new string[]
				{
					StringDecoder.Decode("m"),
					StringDecoder.Decode("hkik")
				},
				new string[]
				{
					StringDecoder.Decode("b"),
					StringDecoder.Decode("ikhk")
				},
				new string[]
				{
					StringDecoder.Decode("c"),
					StringDecoder.Decode("hkki")
				}
			};
			this.CharCodeMap = new string[]
			{
				StringDecoder.Decode("\u007f\u000f"),
				StringDecoder.Decode("~\u001b"),
				StringDecoder.Decode("~\u0018"),
				StringDecoder.Decode("~\u0019"),
				StringDecoder.Decode("~\u001e"),
				StringDecoder.Decode("~\u001f"),
				StringDecoder.Decode("~\u001c"),
				StringDecoder.Decode("~\u001d"),
				StringDecoder.Decode("~\u0012"),
				StringDecoder.Decode("~\u0013"),
				StringDecoder.Decode("~\u0010"),
				StringDecoder.Decode("~\u0011"),
				StringDecoder.Decode("~\u0016"),
				StringDecoder.Decode("~\u0017"),
				StringDecoder.Decode("~\u0014"),
				StringDecoder.Decode("~\u0015"),
				StringDecoder.Decode("~\n"),
				StringDecoder.Decode("~\u000b"),
				StringDecoder.Decode("~\b"),
				StringDecoder.Decode("~\t"),
				StringDecoder.Decode("~\u000e"),
				StringDecoder.Decode("~\u000f"),
				StringDecoder.Decode("~\f"),
				StringDecoder.Decode("~\r"),
				StringDecoder.Decode("~\u0002"),
				StringDecoder.Decode("~\u0003"),
				StringDecoder.Decode("~\0"),
				StringDecoder.Decode("\u007f\u001b"),
				StringDecoder.Decode("\u007f\u0018"),
				StringDecoder.Decode("\u007f\u0019"),
				StringDecoder.Decode("\u007f\u001e"),
				StringDecoder.Decode("\u007f\u001f"),
				StringDecoder.Decode("z"),
				StringDecoder.Decode("u\u001b"),
				StringDecoder.Decode("u\u0018"),
				StringDecoder.Decode("u\u0019"),
				StringDecoder.Decode("u\u001e"),
				StringDecoder.Decode("u\u001f"),
				StringDecoder.Decode("u\u001c"),
				StringDecoder.Decode("u\u001d"),
				StringDecoder.Decode("u\u0012"),
				StringDecoder.Decode("u\u0013"),
				StringDecoder.Decode("u\u0010"),
				StringDecoder.Decode("u\u0011"),
				StringDecoder.Decode("u\u0016"),
				StringDecoder.Decode("w"),
				StringDecoder.Decode("t"),
				StringDecoder.Decode("u\u0015"),
				StringDecoder.Decode("j"),
				StringDecoder.Decode("k"),
				StringDecoder.Decode("h"),
				StringDecoder.Decode("i"),
				StringDecoder.Decode("n"),
				StringDecoder.Decode("o"),
				StringDecoder.Decode("l"),
				StringDecoder.Decode("m"),
				StringDecoder.Decode("b"),
				StringDecoder.Decode("c"),
				StringDecoder.Decode("u\0"),
				StringDecoder.Decode("\u007f\u001c"),
				StringDecoder.Decode("\u007f\u001d"),
				StringDecoder.Decode("\u007f\u0012"),
				StringDecoder.Decode("\u007f\u0013"),
				StringDecoder.Decode("\u007f\u0010"),
				StringDecoder.Decode("\u007f\f"),
				StringDecoder.Decode("\u001b"),
				StringDecoder.Decode("\u0018"),
				StringDecoder.Decode("\u0019"),
				StringDecoder.Decode("\u001e"),
				StringDecoder.Decode("\u001f"),
				StringDecoder.Decode("\u001c"),
				StringDecoder.Decode("\u001d"),
				StringDecoder.Decode("\u0012"),
				StringDecoder.Decode("\u0013"),
				StringDecoder.Decode("\u0010"),
				StringDecoder.Decode("\u0011"),
				StringDecoder.Decode("\u0016"),
				StringDecoder.Decode("\u0017"),
				StringDecoder.Decode("\u0014"),
				StringDecoder.Decode("\u0015"),
				StringDecoder.Decode("\n"),
				StringDecoder.Decode("\u000b"),
				StringDecoder.Decode("\b"),
				StringDecoder.Decode("\t"),
				StringDecoder.Decode("\u000e"),
				StringDecoder.Decode("\u000f"),
				StringDecoder.Decode("\f"),
				StringDecoder.Decode("\r"),
				StringDecoder.Decode("\u0002"),
				StringDecoder.Decode("\u0003"),
				StringDecoder.Decode("\0"),
				StringDecoder.Decode("\u007f\u0011"),
				StringDecoder.Decode("\u007f\u0016"),
				StringDecoder.Decode("\u007f\u0017"),
				StringDecoder.Decode("\u007f\u0014"),
				StringDecoder.Decode("\u007f\u0015"),
				StringDecoder.Decode("\u007f\r"),
				StringDecoder.Decode("q\u001b"),
				StringDecoder.Decode("q\u0018"),
				StringDecoder.Decode("q\u0019"),
				StringDecoder.Decode("q\u001e"),
				StringDecoder.Decode("q\u001f"),
				StringDecoder.Decode("q\u001c"),
				StringDecoder.Decode("q\u001d"),
				StringDecoder.Decode("q\u0012"),
				StringDecoder.Decode("q\u0013"),
				StringDecoder.Decode("q\u0010"),
				StringDecoder.Decode("q\u0011"),
				StringDecoder.Decode("q\u0016"),
				StringDecoder.Decode("q\u0017"),
				StringDecoder.Decode("q\u0014"),
				StringDecoder.Decode("q\u0015"),
				StringDecoder.Decode("q\n"),
				StringDecoder.Decode("q\u000b"),
				StringDecoder.Decode("q\b"),
				StringDecoder.Decode("q\t"),
				StringDecoder.Decode("q\u000e"),
				StringDecoder.Decode("q\u000f"),
				StringDecoder.Decode("q\f"),
				StringDecoder.Decode("q\r"),
				StringDecoder.Decode("q\u0002"),
				StringDecoder.Decode("q\u0003"),
				StringDecoder.Decode("q\0"),
				StringDecoder.Decode("\u007f\n"),
				StringDecoder.Decode("\u007f\u000b"),
				StringDecoder.Decode("\u007f\b"),
				StringDecoder.Decode("\u007f\t"),
				StringDecoder.Decode("\u007f\u000e")
			};
			this.CodeTable = new string[][]
			{
				new string[]
				{
					StringDecoder.Decode("j"),
					StringDecoder.Decode("kikkkh")
				},
				new string[]
				{
					StringDecoder.Decode("k"),
					StringDecoder.Decode("kkkhki")
				},
				new string[]
				{
					StringDecoder.Decode("h"),
					StringDecoder.Decode("kkkikh")
				},
				new string[]
				{
					StringDecoder.Decode("i"),
					StringDecoder.Decode("kkknkk")
				},
				new string[]
				{
					StringDecoder.Decode("n"),
					StringDecoder.Decode("khkkki")
				},
				new string[]
				{
					StringDecoder.Decode("o"),
					StringDecoder.Decode("khkhkh")
				},
				new string[]
				{
					StringDecoder.Decode("l"),
					StringDecoder.Decode("khkikk")
				},
				new string[]
				{
					StringDecoder.Decode("m"),
					StringDecoder.Decode("kkkkkn")
				},
				new string[]
				{
					StringDecoder.Decode("b"),
					StringDecoder.Decode("kikhkk")
				},
				new string[]
				{
					StringDecoder.Decode("c"),
					StringDecoder.Decode("knkkkk")
				},
				new string[]
				{
					StringDecoder.Decode("\u001b"),
					StringDecoder.Decode("hkkkki")
				},
				new string[]
				{
					StringDecoder.Decode("\u0018"),
					StringDecoder.Decode("hkkhkh")
				},
				new string[]
				{
					StringDecoder.Decode("\u0019"),
					StringDecoder.Decode("hkkikk")
				},
				new string[]
				{
					StringDecoder.Decode("\u001e"),
					StringDecoder.Decode("hhkkkh")
				},
				new string[]
				{
					StringDecoder.Decode("\u001f"),
					StringDecoder.Decode("hhkhkk")
				},
				new string[]
				{
					StringDecoder.Decode("\u001c"),
					StringDecoder.Decode("hikkkk")
				},
				new string[]
				{
					StringDecoder.Decode("\u001d"),
					StringDecoder.Decode("kkhkki")
				},
				new string[]
				{
					StringDecoder.Decode("\u0012"),
					StringDecoder.Decode("kkhhkh")
				},
				new string[]
				{
					StringDecoder.Decode("\u0013"),
					StringDecoder.Decode("kkhikk")
				},
				new string[]
				{
					StringDecoder.Decode("\u0010"),
					StringDecoder.Decode("khhkkh")
				},
				new string[]
				{
					StringDecoder.Decode("\u0011"),
					StringDecoder.Decode("kihkkk")
				},
				new string[]
				{
					StringDecoder.Decode("\u0016"),
					StringDecoder.Decode("kkkkhi")
				},
				new string[]
				{
					StringDecoder.Decode("\u0017"),
					StringDecoder.Decode("kkkhhh")
				},
				new string[]
				{
					StringDecoder.Decode("\u0014"),
					StringDecoder.Decode("kkkihk")
				},
				new string[]
				{
					StringDecoder.Decode("\u0015"),
					StringDecoder.Decode("khkkhh")
				},
				new string[]
				{
					StringDecoder.Decode("\n"),
					StringDecoder.Decode("kikkhk")
				},
				new string[]
				{
					StringDecoder.Decode("\u000b"),
					StringDecoder.Decode("hkhkkh")
				},
				new string[]
				{
					StringDecoder.Decode("\b"),
					StringDecoder.Decode("hkhhkk")
				},
				new string[]
				{
					StringDecoder.Decode("\t"),
					StringDecoder.Decode("hkkkhh")
				},
				new string[]
				{
					StringDecoder.Decode("\u000e"),
					StringDecoder.Decode("hkkhhk")
				},
				new string[]
				{
					StringDecoder.Decode("\u000f"),
					StringDecoder.Decode("hhkkhk")
				},
				new string[]
				{
					StringDecoder.Decode("\f"),
					StringDecoder.Decode("hhhkkk")
				},
				new string[]
				{
					StringDecoder.Decode("\r"),
					StringDecoder.Decode("kkhkhh")
				},
				new string[]
				{
					StringDecoder.Decode("\u0002"),
					StringDecoder.Decode("kkhhhk")
				},
				new string[]
				{
					StringDecoder.Decode("\u0003"),
					StringDecoder.Decode("khhkhk")
				},
				new string[]
				{
					StringDecoder.Decode("\0"),
					StringDecoder.Decode("khikkk")
				},
				new string[]
				{
					StringDecoder.Decode("w"),
					StringDecoder.Decode("khkkik")
				},
				new string[]
				{
					StringDecoder.Decode("t"),
					StringDecoder.Decode("ikkkkh")
				},
				new string[]
				{
					StringDecoder.Decode("z"),
					StringDecoder.Decode("ikkhkk")
				},
				new string[]
				{
					StringDecoder.Decode("~"),
					StringDecoder.Decode("ihkkkk")
				},
				new string[]
				{
					StringDecoder.Decode("u"),
					StringDecoder.Decode("kkhkik")
				},
				new string[]
				{
					StringDecoder.Decode("q"),
					StringDecoder.Decode("kkikhk")
				},
				new string[]
				{
					StringDecoder.Decode("\u007f"),
					StringDecoder.Decode("hkkkik")
				},
				new string[]
				{
					StringDecoder.Decode("\u0005k"),
					StringDecoder.Decode("khkhhk")
				},
				new string[]
				{
					StringDecoder.Decode("\u0005h"),
					StringDecoder.Decode("ikhkkk")
				},
				new string[]
				{
					StringDecoder.Decode("\u0005i"),
					StringDecoder.Decode("ikkkhk")
				},
				new string[]
				{
					StringDecoder.Decode("\u0005n"),
					StringDecoder.Decode("khhhkk")
				}
			};
			this.CharTable = new string[]
			{
				StringDecoder.Decode("\u0005h\u000f"),
				StringDecoder.Decode("\u0005k\u001b"),
				StringDecoder.Decode("\u0005k\u0018"),
				StringDecoder.Decode("\u0005k\u0019"),
				StringDecoder.Decode("\u0005k\u001e"),
				StringDecoder.Decode("\u0005k\u001f"),
				StringDecoder.Decode("\u0005k\u001c"),
				StringDecoder.Decode("\u0005k\u001d"),
				StringDecoder.Decode("\u0005k\u0012"),
				StringDecoder.Decode("\u0005k\u0013"),
				StringDecoder.Decode("\u0005k\u0010"),
				StringDecoder.Decode("\u0005k\u0011"),
				StringDecoder.Decode("\u0005k\u0016"),
				StringDecoder.Decode("\u0005k\u0017"),
				StringDecoder.Decode("\u0005k\u0014"),
				StringDecoder.Decode("\u0005k\u0015"),
				StringDecoder.Decode("\u0005k\n"),
				StringDecoder.Decode("\u0005k\u000b"),
				StringDecoder.Decode("\u0005k\b"),
				StringDecoder.Decode("\u0005k\t"),
				StringDecoder.Decode("\u0005k\u000e"),
				StringDecoder.Decode("\u0005k\u000f"),
				StringDecoder.Decode("\u0005k\f"),
				StringDecoder.Decode("\u0005k\r"),
				StringDecoder.Decode("\u0005k\u0002"),
				StringDecoder.Decode("\u0005k\u0003"),
				StringDecoder.Decode("\u0005k\0"),
				StringDecoder.Decode("\u0005h\u001b"),
				StringDecoder.Decode("\u0005h\u0018"),
				StringDecoder.Decode("\u0005h\u0019"),
				StringDecoder.Decode("\u0005h\u001e"),
				StringDecoder.Decode("\u0005h\u001f"),
				StringDecoder.Decode("z"),
				StringDecoder.Decode("\u0005i\u001b"),
				StringDecoder.Decode("\u0005i\u0018"),
				StringDecoder.Decode("\u0005i\u0019"),
				StringDecoder.Decode("\u0005i\u001e"),
				StringDecoder.Decode("\u0005i\u001f"),
				StringDecoder.Decode("\u0005i\u001c"),
				StringDecoder.Decode("\u0005i\u001d"),
				StringDecoder.Decode("\u0005i\u0012"),
				StringDecoder.Decode("\u0005i\u0013"),
				StringDecoder.Decode("\u0005i\u0010"),
				StringDecoder.Decode("\u0005i\u0011"),
				StringDecoder.Decode("\u0005i\u0016"),
				StringDecoder.Decode("w"),
				StringDecoder.Decode("t"),
				StringDecoder.Decode("\u0005i\u0015"),
				StringDecoder.Decode("j"),
				StringDecoder.Decode("k"),
				StringDecoder.Decode("h"),
				StringDecoder.Decode("i"),
				StringDecoder.Decode("n"),
				StringDecoder.Decode("o"),
				StringDecoder.Decode("l"),
				StringDecoder.Decode("m"),
				StringDecoder.Decode("b"),
				StringDecoder.Decode("c"),
				StringDecoder.Decode("\u0005i\0"),
				StringDecoder.Decode("\u0005h\u001c"),
				StringDecoder.Decode("\u0005h\u001d"),
				StringDecoder.Decode("\u0005h\u0012"),
				StringDecoder.Decode("\u0005h\u0013"),
				StringDecoder.Decode("\u0005h\u0010"),
				StringDecoder.Decode("\u0005h\f"),
				StringDecoder.Decode("\u001b"),
				StringDecoder.Decode("\u0018"),
				StringDecoder.Decode("\u0019"),
				StringDecoder.Decode("\u001e"),
				StringDecoder.Decode("\u001f"),
				StringDecoder.Decode("\u001c"),
				StringDecoder.Decode("\u001d"),
				StringDecoder.Decode("\u0012"),
				StringDecoder.Decode("\u0013"),
				StringDecoder.Decode("\u0010"),
				StringDecoder.Decode("\u0011"),
				StringDecoder.Decode("\u0016"),
				StringDecoder.Decode("\u0017"),
				StringDecoder.Decode("\u0014"),
				StringDecoder.Decode("\u0015"),
				StringDecoder.Decode("\n"),
				StringDecoder.Decode("\u000b"),
				StringDecoder.Decode("\b"),
				StringDecoder.Decode("\t"),
				StringDecoder.Decode("\u000e"),
				StringDecoder.Decode("\u000f"),
				StringDecoder.Decode("\f"),
				StringDecoder.Decode("\r"),
				StringDecoder.Decode("\u0002"),
				StringDecoder.Decode("\u0003"),
				StringDecoder.Decode("\0"),
				StringDecoder.Decode("\u0005h\u0011"),
				StringDecoder.Decode("\u0005h\u0016"),
				StringDecoder.Decode("\u0005h\u0017"),
				StringDecoder.Decode("\u0005h\u0014"),
				StringDecoder.Decode("\u0005h\u0015"),
				StringDecoder.Decode("\u0005h\r"),
				StringDecoder.Decode("\u0005n\u001b"),
				StringDecoder.Decode("\u0005n\u0018"),
				StringDecoder.Decode("\u0005n\u0019"),
				StringDecoder.Decode("\u0005n\u001e"),
				StringDecoder.Decode("\u0005n\u001f"),
				StringDecoder.Decode("\u0005n\u001c"),
				StringDecoder.Decode("\u0005n\u001d"),
				StringDecoder.Decode("\u0005n\u0012"),
				StringDecoder.Decode("\u0005n\u0013"),
				StringDecoder.Decode("\u0005n\u0010"),
				StringDecoder.Decode("\u0005n\u0011"),
				StringDecoder.Decode("\u0005n\u0016"),
				StringDecoder.Decode("\u0005n\u0017"),
				StringDecoder.Decode("\u0005n\u0014"),
				StringDecoder.Decode("\u0005n\u0015"),
				StringDecoder.Decode("\u0005n\n"),
				StringDecoder.Decode("\u0005n\u000b"),
				StringDecoder.Decode("\u0005n\b"),
				StringDecoder.Decode("\u0005n\t"),
				StringDecoder.Decode("\u0005n\u000e"),
				StringDecoder.Decode("\u0005n\u000f"),
				StringDecoder.Decode("\u0005n\f"),
				StringDecoder.Decode("\u0005n\r"),
				StringDecoder.Decode("\u0005n\u0002"),
				StringDecoder.Decode("\u0005n\u0003"),
				StringDecoder.Decode("\u0005n\0"),
				StringDecoder.Decode("\u0005h\n"),
				StringDecoder.Decode("\u0005h\u000b"),
				StringDecoder.Decode("\u0005h\b"),
				StringDecoder.Decode("\u0005h\t"),
				StringDecoder.Decode("\u0005h\u000e")
			};
			this.primaryParityPatterns = new string[]
			{
				StringDecoder.Decode("\u001f\u001f\u001f\u0015\u0015\u0015"),
				StringDecoder.Decode("\u001f\u001f\u0015\u001f\u0015\u0015"),
				StringDecoder.Decode("\u001f\u001f\u0015\u0015\u001f\u0015"),
				StringDecoder.Decode("\u001f\u001f\u0015\u0015\u0015\u001f"),
				StringDecoder.Decode("\u001f\u0015\u001f\u001f\u0015\u0015"),
				StringDecoder.Decode("\u001f\u0015\u0015\u001f\u001f\u0015"),
				StringDecoder.Decode("\u001f\u0015\u0015\u0015\u001f\u001f"),
				StringDecoder.Decode("\u001f\u0015\u001f\u0015\u001f\u0015"),
				StringDecoder.Decode("\u001f\u0015\u001f\u0015\u0015\u001f"),
				StringDecoder.Decode("\u001f\u0015\u0015\u001f\u0015\u001f")
			};
			this.secondaryParityPatterns = new string[]
			{
				StringDecoder.Decode("\u0015\u0015\u0015\u001f\u001f\u001f"),
				StringDecoder.Decode("\u0015\u0015\u001f\u0015\u001f\u001f"),
				StringDecoder.Decode("\u0015\u0015\u001f\u001f\u0015\u001f"),
				StringDecoder.Decode("\u0015\u0015\u001f\u001f\u001f\u0015"),
				StringDecoder.Decode("\u0015\u001f\u0015\u0015\u001f\u001f"),
				StringDecoder.Decode("\u0015\u001f\u001f\u0015\u0015\u001f"),
				StringDecoder.Decode("\u0015\u001f\u001f\u001f\u0015\u0015"),
				StringDecoder.Decode("\u0015\u001f\u0015\u001f\u0015\u001f"),
				StringDecoder.Decode("\u0015\u001f\u0015\u001f\u001f\u0015"),
				StringDecoder.Decode("\u0015\u001f\u001f\u0015\u001f\u0015")
			};
			// Another separate array whose literals equal LeftTableA's, row for row.
			this.LeftTableB = new string[][]
			{
				new string[]
				{
					StringDecoder.Decode("j"),
					StringDecoder.Decode("ihkk")
				},
				new string[]
				{
					StringDecoder.Decode("k"),
					StringDecoder.Decode("hhhk")
				},
				new string[]
				{
					StringDecoder.Decode("h"),
					StringDecoder.Decode("hkhh")
				},
				new string[]
				{
					StringDecoder.Decode("i"),
					StringDecoder.Decode("knkk")
				},
				new string[]
				{
					StringDecoder.Decode("n"),
					StringDecoder.Decode("kkih")
				},
				new string[]
				{
					StringDecoder.Decode("o"),
					StringDecoder.Decode("khik")
				},
				new string[]
				{
					StringDecoder.Decode("l"),
					StringDecoder.Decode("kkkn")
				},
				new string[]
				{
					StringDecoder.Decode("m"),
					StringDecoder.Decode("kikh")
				},
				new string[]
				{
					StringDecoder.Decode("b"),
					StringDecoder.Decode("khki")
				},
				new string[]
				{
					StringDecoder.Decode("c"),
					StringDecoder.Decode("ikkh")
				}
			};
			// Same literals as leftEvenPatterns, so each row is the reverse of LeftTableB's
			// literal for that key.
			this.LeftTableAlt = new string[][]
			{
				new string[]
				{
					StringDecoder.Decode("j"),
					StringDecoder.Decode("kkhi")
				},
				new string[]
				{
					StringDecoder.Decode("k"),
					StringDecoder.Decode("khhh")
				},
				new string[]
				{
					StringDecoder.Decode("h"),
					StringDecoder.Decode("hhkh")
				},
				new string[]
				{
					StringDecoder.Decode("i"),
					StringDecoder.Decode("kknk")
				},
				new string[]
				{
					StringDecoder.Decode("n"),
					StringDecoder.Decode("hikk")
				},
				new string[]
				{
					StringDecoder.Decode("o"),
					StringDecoder.Decode("kihk")
				},
				new string[]
				{
					StringDecoder.Decode("l"),
					StringDecoder.Decode("nkkk")
				},
				new string[]
				{
					StringDecoder.Decode("m"),
					StringDecoder.Decode("hkik")
				},
				new string[]
				{
					StringDecoder.Decode("b"),
					StringDecoder.Decode("ikhk")
				},
				new string[]
				{
					StringDecoder.Decode("c"),
					StringDecoder.Decode("hkki")
				}
			};
			// Same literals as LeftTableA, row for row, in its own array.
			this.RightTableB = new string[][]
			{
				new string[]
				{
					StringDecoder.Decode("j"),
					StringDecoder.Decode("ihkk")
				},
				new string[]
				{
					StringDecoder.Decode("k"),
					StringDecoder.Decode("hhhk")
				},
				new string[]
				{
					StringDecoder.Decode("h"),
					StringDecoder.Decode("hkhh")
				},
				new string[]
				{
					StringDecoder.Decode("i"),
					StringDecoder.Decode("knkk")
				},
				new string[]
				{
					StringDecoder.Decode("n"),
					StringDecoder.Decode("kkih")
				},
				new string[]
				{
					StringDecoder.Decode("o"),
					StringDecoder.Decode("khik")
				},
				new string[]
				{
					StringDecoder.Decode("l"),
					StringDecoder.Decode("kkkn")
				},
				new string[]
				{
					StringDecoder.Decode("m"),
					StringDecoder.Decode("kikh")
				},
				new string[]
				{
					StringDecoder.Decode("b"),
					StringDecoder.Decode("khki")
				},
				new string[]
				{
					StringDecoder.Decode("c"),
					StringDecoder.Decode("ikkh")
				}
			};
			this.ParityPatterns = new string[]
			{
				StringDecoder.Decode("\u001b\u001b\u001b\u001b\u001b"),
				StringDecoder.Decode("\u001b\u0018\u001b\u0018\u0018"),
				StringDecoder.Decode("\u001b\u0018\u0018\u001b\u0018"),
				StringDecoder.Decode("\u001b\u0018\u0018\u0018\u001b"),
				StringDecoder.Decode("\u0018\u001b\u001b\u0018\u0018"),
				StringDecoder.Decode("\u0018\u0018\u001b\u001b\u0018"),
				StringDecoder.Decode("\u0018\u0018\u0018\u001b\u001b"),
				StringDecoder.Decode("\u0018\u001b\u0018\u001b\u0018"),
				StringDecoder.Decode("\u0018\u001b\u0018\u0018\u001b"),
				StringDecoder.Decode("\u0018\u0018\u001b\u0018\u001b")
			};
			this.checkParityPatterns = new string[]
			{
				StringDecoder.Decode("\u001f\u001f\u0015\u0015\u0015"),
				StringDecoder.Decode("\u001f\u0015\u001f\u0015\u0015"),
				StringDecoder.Decode("\u001f\u0015\u0015\u001f\u0015"),
				StringDecoder.Decode("\u001f\u0015\u0015\u0015\u001f"),
				StringDecoder.Decode("\u0015\u001f\u001f\u0015\u0015"),
				StringDecoder.Decode("\u0015\u0015\u001f\u001f\u0015"),
				StringDecoder.Decode("\u0015\u0015\u0015\u001f\u001f"),
				StringDecoder.Decode("\u0015\u001f\u0015\u001f\u0015"),
				StringDecoder.Decode("\u0015\u001f\u0015\u0015\u001f"),
				StringDecoder.Decode("\u0015\u0015\u001f\u0015\u001f")
			};
			// All 103 literals are six characters long and drawn from h, i, k and n. Position ties
			// each entry to the code-set arrays; for example, codeValues[23] 'ikhkik' lines up
			// with CodeSetC[23], the literal 'hi'.
			this.codeValues = new string[]
			{
				StringDecoder.Decode("hkhhhh"),
				StringDecoder.Decode("hhhkhh"),
				StringDecoder.Decode("hhhhhk"),
				StringDecoder.Decode("khkhhi"),
				StringDecoder.Decode("khkihh"),
				StringDecoder.Decode("kikhhh"),
				StringDecoder.Decode("khhhki"),
				StringDecoder.Decode("khhikh"),
				StringDecoder.Decode("kihhkh"),
				StringDecoder.Decode("hhkhki"),
				StringDecoder.Decode("hhkikh"),
				StringDecoder.Decode("hikhkh"),
				StringDecoder.Decode("kkhhih"),
				StringDecoder.Decode("khhkih"),
				StringDecoder.Decode("khhhik"),
				StringDecoder.Decode("kkihhh"),
				StringDecoder.Decode("khikhh"),
				StringDecoder.Decode("khihhk"),
				StringDecoder.Decode("hhihkk"),
				StringDecoder.Decode("hhkkih"),
				StringDecoder.Decode("hhkhik"),
				StringDecoder.Decode("hkihkh"),
				StringDecoder.Decode("hhikkh"),
				StringDecoder.Decode("ikhkik"),
				StringDecoder.Decode("ikkhhh"),
				StringDecoder.Decode("ihkkhh"),
				StringDecoder.Decode("ihkhhk"),
				StringDecoder.Decode("ikhhkh"),
				StringDecoder.Decode("ihhkkh"),
				StringDecoder.Decode("ihhhkk"),
				StringDecoder.Decode("hkhkhi"),
				StringDecoder.Decode("hkhihk"),
				StringDecoder.Decode("hihkhk"),
				StringDecoder.Decode("kkkihi"),
				StringDecoder.Decode("kikkhi"),
				StringDecoder.Decode("kikihk"),
				StringDecoder.Decode("kkhiki"),
				StringDecoder.Decode("kihkki"),
				StringDecoder.Decode("kihikk"),
				StringDecoder.Decode("hkkiki"),
				StringDecoder.Decode("hikkki"),
				StringDecoder.Decode("hikikk"),
				StringDecoder.Decode("kkhkii"),
				StringDecoder.Decode("kkhiik"),
				StringDecoder.Decode("kihkik"),
				StringDecoder.Decode("kkikhi"),
				StringDecoder.Decode("kkiihk"),
				StringDecoder.Decode("kiikhk"),
				StringDecoder.Decode("ikikhk"),
				StringDecoder.Decode("hkkiik"),
				StringDecoder.Decode("hikkik"),
				StringDecoder.Decode("hkikki"),
				StringDecoder.Decode("hkiikk"),
				StringDecoder.Decode("hkikik"),
				StringDecoder.Decode("ikkkhi"),
				StringDecoder.Decode("ikkihk"),
				StringDecoder.Decode("iikkhk"),
				StringDecoder.Decode("ikhkki"),
				StringDecoder.Decode("ikhikk"),
				StringDecoder.Decode("iihkkk"),
				StringDecoder.Decode("iknkkk"),
				StringDecoder.Decode("hhknkk"),
				StringDecoder.Decode("nikkkk"),
				StringDecoder.Decode("kkkhhn"),
				StringDecoder.Decode("kkknhh"),
				StringDecoder.Decode("khkkhn"),
				StringDecoder.Decode("khknhk"),
				StringDecoder.Decode("knkkhh"),
				StringDecoder.Decode("knkhhk"),
				StringDecoder.Decode("kkhhkn"),
				StringDecoder.Decode("kkhnkh"),
				StringDecoder.Decode("khhkkn"),
				StringDecoder.Decode("khhnkk"),
				StringDecoder.Decode("knhkkh"),
				StringDecoder.Decode("knhhkk"),
				StringDecoder.Decode("hnkhkk"),
				StringDecoder.Decode("hhkkkn"),
				StringDecoder.Decode("nkikkk"),
				StringDecoder.Decode("hnkkkh"),
				StringDecoder.Decode("kinkkk"),
				StringDecoder.Decode("kkkhnh"),
				StringDecoder.Decode("khkknh"),
				StringDecoder.Decode("khkhnk"),
				StringDecoder.Decode("kknhkh"),
				StringDecoder.Decode("khnkkh"),
				StringDecoder.Decode("khnhkk"),
				StringDecoder.Decode("nkkhkh"),
				StringDecoder.Decode("nhkkkh"),
				StringDecoder.Decode("nhkhkk"),
				StringDecoder.Decode("hkhknk"),
				StringDecoder.Decode("hknkhk"),
				StringDecoder.Decode("nkhkhk"),
				StringDecoder.Decode("kkkkni"),
				StringDecoder.Decode("kkkink"),
				StringDecoder.Decode("kikknk"),
				StringDecoder.Decode("kknkki"),
				StringDecoder.Decode("kknikk"),
				StringDecoder.Decode("nkkkki"),
				StringDecoder.Decode("nkkikk"),
				StringDecoder.Decode("kkiknk"),
				StringDecoder.Decode("kknkik"),
				StringDecoder.Decode("ikkknk"),
				StringDecoder.Decode("nkkkik")
			};
			this.CodeSetA = new string[]
			{
				StringDecoder.Decode("z"),
				StringDecoder.Decode("{"),
				StringDecoder.Decode("x"),
				StringDecoder.Decode("y"),
				StringDecoder.Decode("~"),
				StringDecoder.Decode("\u007f"),
				StringDecoder.Decode("|"),
				StringDecoder.Decode("}"),
				StringDecoder.Decode("r"),
				StringDecoder.Decode("s"),
				StringDecoder.Decode("p"),
				StringDecoder.Decode("q"),
				StringDecoder.Decode("v"),
				StringDecoder.Decode("w"),
				StringDecoder.Decode("t"),
				StringDecoder.Decode("u"),
				StringDecoder.Decode("j"),
				StringDecoder.Decode("k"),
				StringDecoder.Decode("h"),
				StringDecoder.Decode("i"),
				StringDecoder.Decode("n"),
				StringDecoder.Decode("o"),
				StringDecoder.Decode("l"),
				StringDecoder.Decode("m"),
				StringDecoder.Decode("b"),
				StringDecoder.Decode("c"),
				StringDecoder.Decode("`"),
				StringDecoder.Decode("a"),
				StringDecoder.Decode("f"),
				StringDecoder.Decode("g"),
				StringDecoder.Decode("d"),
				StringDecoder.Decode("e"),
				StringDecoder.Decode("\u001a"),
				StringDecoder.Decode("\u001b"),
				StringDecoder.Decode("\u0018"),
				StringDecoder.Decode("\u0019"),
				StringDecoder.Decode("\u001e"),
				StringDecoder.Decode("\u001f"),
				StringDecoder.Decode("\u001c"),
				StringDecoder.Decode("\u001d"),
				StringDecoder.Decode("\u0012"),
				StringDecoder.Decode("\u0013"),
				StringDecoder.Decode("\u0010"),
				StringDecoder.Decode("\u0011"),
				StringDecoder.Decode("\u0016"),
				StringDecoder.Decode("\u0017"),
				StringDecoder.Decode("\u0014"),
				StringDecoder.Decode("\u0015"),
				StringDecoder.Decode("\n"),
				StringDecoder.Decode("\u000b"),
				StringDecoder.Decode("\b"),
				StringDecoder.Decode("\t"),
				StringDecoder.Decode("\u000e"),
				StringDecoder.Decode("\u000f"),
				StringDecoder.Decode("\f"),
				StringDecoder.Decode("\r"),
				StringDecoder.Decode("\u0002"),
				StringDecoder.Decode("\u0003"),
				StringDecoder.Decode("\0"),
				StringDecoder.Decode("\u0001"),
				StringDecoder.Decode("\u0006"),
				StringDecoder.Decode("\a"),
				StringDecoder.Decode("\u0004"),
				StringDecoder.Decode("\u0005"),
				StringDecoder.Decode("") + '\0',
				StringDecoder.Decode("") + '\u0001',
				StringDecoder.Decode("") + '\u0002',
				StringDecoder.Decode("") + '\u0003',
				StringDecoder.Decode("") + '\u0004',
				StringDecoder.Decode("") + '\u0005',
				StringDecoder.Decode("") + '\u0006',
				StringDecoder.Decode("") + '\a',
				StringDecoder.Decode("") + '\b',
				StringDecoder.Decode("") + '\t',
				StringDecoder.Decode("") + '\n',
				StringDecoder.Decode("") + '\u000b',
				StringDecoder.Decode("") + '\f',
				StringDecoder.Decode("") + '\r',
				StringDecoder.Decode("") + '\u000e',
				StringDecoder.Decode("") + '\u000f',
				StringDecoder.Decode("") + '\u0010',
				StringDecoder.Decode("") + '\u0011',
				StringDecoder.Decode("") + '\u0012',
				StringDecoder.Decode("") + '\u0013',
				StringDecoder.Decode("") + '\u0014',
				StringDecoder.Decode("") + '\u0015',
				StringDecoder.Decode("") + '\u0016',
				StringDecoder.Decode("") + '\u0017',
				StringDecoder.Decode("") + '\u0018',
				StringDecoder.Decode("") + '\u0019',
				StringDecoder.Decode("") + '\u001a',
				StringDecoder.Decode("") + '\u001b',
				StringDecoder.Decode("") + '\u001c',
				StringDecoder.Decode("") + '\u001d',
				StringDecoder.Decode("") + '\u001e',
				StringDecoder.Decode("") + '\u001f',
				StringDecoder.Decode("") + 'Ä',
				StringDecoder.Decode("") + 'Å',
				StringDecoder.Decode("") + 'Æ',
				StringDecoder.Decode("") + 'Ç',
				StringDecoder.Decode("") + 'È',
				StringDecoder.Decode("") + 'É',
				StringDecoder.Decode("") + 'Ê'
			};
			// Indexes 0 to 63 hold the same literals as CodeSetA. Indexes 64 to 94 add 31 more
			// single literals through Decode, and indexes 95 to 102 append the raw characters 'Ã'
			// to 'Ê'. As a result, indexes 96 to 102 of CodeSetA and CodeSetB end in the same raw
			// characters.
			this.CodeSetB = new string[]
			{
				StringDecoder.Decode("z"),
				StringDecoder.Decode("{"),
				StringDecoder.Decode("x"),
				StringDecoder.Decode("y"),
				StringDecoder.Decode("~"),
				StringDecoder.Decode("\u007f"),
				StringDecoder.Decode("|"),
				StringDecoder.Decode("}"),
				StringDecoder.Decode("r"),
				StringDecoder.Decode("s"),
				StringDecoder.Decode("p"),
				StringDecoder.Decode("q"),
				StringDecoder.Decode("v"),
				StringDecoder.Decode("w"),
				StringDecoder.Decode("t"),
				StringDecoder.Decode("u"),
				StringDecoder.Decode("j"),
				StringDecoder.Decode("k"),
				StringDecoder.Decode("h"),
				StringDecoder.Decode("i"),
				StringDecoder.Decode("n"),
				StringDecoder.Decode("o"),
				StringDecoder.Decode("l"),
				StringDecoder.Decode("m"),
				StringDecoder.Decode("b"),
				StringDecoder.Decode("c"),
				StringDecoder.Decode("`"),
				StringDecoder.Decode("a"),
				StringDecoder.Decode("f"),
				StringDecoder.Decode("g"),
				StringDecoder.Decode("d"),
				StringDecoder.Decode("e"),
				StringDecoder.Decode("\u001a"),
				StringDecoder.Decode("\u001b"),
				StringDecoder.Decode("\u0018"),
				StringDecoder.Decode("\u0019"),
				StringDecoder.Decode("\u001e"),
				StringDecoder.Decode("\u001f"),
				StringDecoder.Decode("\u001c"),
				StringDecoder.Decode("\u001d"),
				StringDecoder.Decode("\u0012"),
				StringDecoder.Decode("\u0013"),
				StringDecoder.Decode("\u0010"),
				StringDecoder.Decode("\u0011"),
				StringDecoder.Decode("\u0016"),
				StringDecoder.Decode("\u0017"),
				StringDecoder.Decode("\u0014"),
				StringDecoder.Decode("\u0015"),
				StringDecoder.Decode("\n"),
				StringDecoder.Decode("\u000b"),
				StringDecoder.Decode("\b"),
				StringDecoder.Decode("\t"),
				StringDecoder.Decode("\u000e"),
				StringDecoder.Decode("\u000f"),
				StringDecoder.Decode("\f"),
				StringDecoder.Decode("\r"),
				StringDecoder.Decode("\u0002"),
				StringDecoder.Decode("\u0003"),
				StringDecoder.Decode("\0"),
				StringDecoder.Decode("\u0001"),
				StringDecoder.Decode("\u0006"),
				StringDecoder.Decode("\a"),
				StringDecoder.Decode("\u0004"),
				StringDecoder.Decode("\u0005"),
				StringDecoder.Decode(":"),
				StringDecoder.Decode(";"),
				StringDecoder.Decode("8"),
				StringDecoder.Decode("9"),
				StringDecoder.Decode(">"),
				StringDecoder.Decode("?"),
				StringDecoder.Decode("<"),
				StringDecoder.Decode("="),
				StringDecoder.Decode("2"),
				StringDecoder.Decode("3"),
				StringDecoder.Decode("0"),
				StringDecoder.Decode("1"),
				StringDecoder.Decode("6"),
				StringDecoder.Decode("7"),
				StringDecoder.Decode("4"),
				StringDecoder.Decode("5"),
				StringDecoder.Decode("*"),
				StringDecoder.Decode("+"),
				StringDecoder.Decode("("),
				StringDecoder.Decode(")"),
				StringDecoder.Decode("."),
				StringDecoder.Decode("/"),
				StringDecoder.Decode(","),
				StringDecoder.Decode("-"),
				StringDecoder.Decode("\""),
				StringDecoder.Decode("#"),
				StringDecoder.Decode(" "),
				StringDecoder.Decode("!"),
				StringDecoder.Decode("&"),
				StringDecoder.Decode("'"),
				StringDecoder.Decode("$"),
				StringDecoder.Decode("") + 'Ã',
				StringDecoder.Decode("") + 'Ä',
				StringDecoder.Decode("") + 'Å',
				StringDecoder.Decode("") + 'Æ',
				StringDecoder.Decode("") + 'Ç',
				StringDecoder.Decode("") + 'È',
				StringDecoder.Decode("") + 'É',
				StringDecoder.Decode("") + 'Ê'
			};
			// Entry n, for n from 0 to 99, pairs the (n / 10)th and (n % 10)th symbols of the
			// shared order j, k, h, i, n, o, l, m, b, c. For example, n = 23 gives 'h' then 'i',
			// so the entry is 'hi'. Entries 100 to 102 double the raw characters 'È', 'É' and 'Ê',
			// which CodeSetA and CodeSetB hold singly at the same indexes.
			this.CodeSetC = new string[]
			{
				StringDecoder.Decode("jj"),
				StringDecoder.Decode("jk"),
				StringDecoder.Decode("jh"),
				StringDecoder.Decode("ji"),
				StringDecoder.Decode("jn"),
				StringDecoder.Decode("jo"),
				StringDecoder.Decode("jl"),
				StringDecoder.Decode("jm"),
				StringDecoder.Decode("jb"),
				StringDecoder.Decode("jc"),
				StringDecoder.Decode("kj"),
				StringDecoder.Decode("kk"),
				StringDecoder.Decode("kh"),
				StringDecoder.Decode("ki"),
				StringDecoder.Decode("kn"),
				StringDecoder.Decode("ko"),
				StringDecoder.Decode("kl"),
				StringDecoder.Decode("km"),
				StringDecoder.Decode("kb"),
				StringDecoder.Decode("kc"),
				StringDecoder.Decode("hj"),
				StringDecoder.Decode("hk"),
				StringDecoder.Decode("hh"),
				StringDecoder.Decode("hi"),
				StringDecoder.Decode("hn"),
				StringDecoder.Decode("ho"),
				StringDecoder.Decode("hl"),
				StringDecoder.Decode("hm"),
				StringDecoder.Decode("hb"),
				StringDecoder.Decode("hc"),
				StringDecoder.Decode("ij"),
				StringDecoder.Decode("ik"),
				StringDecoder.Decode("ih"),
				StringDecoder.Decode("ii"),
				StringDecoder.Decode("in"),
				StringDecoder.Decode("io"),
				StringDecoder.Decode("il"),
				StringDecoder.Decode("im"),
				StringDecoder.Decode("ib"),
				StringDecoder.Decode("ic"),
				StringDecoder.Decode("nj"),
				StringDecoder.Decode("nk"),
				StringDecoder.Decode("nh"),
				StringDecoder.Decode("ni"),
				StringDecoder.Decode("nn"),
				StringDecoder.Decode("no"),
				StringDecoder.Decode("nl"),
				StringDecoder.Decode("nm"),
				StringDecoder.Decode("nb"),
				StringDecoder.Decode("nc"),
				StringDecoder.Decode("oj"),
				StringDecoder.Decode("ok"),
				StringDecoder.Decode("oh"),
				StringDecoder.Decode("oi"),
				StringDecoder.Decode("on"),
				StringDecoder.Decode("oo"),
				StringDecoder.Decode("ol"),
				StringDecoder.Decode("om"),
				StringDecoder.Decode("ob"),
				StringDecoder.Decode("oc"),
				StringDecoder.Decode("lj"),
				StringDecoder.Decode("lk"),
				StringDecoder.Decode("lh"),
				StringDecoder.Decode("li"),
				StringDecoder.Decode("ln"),
				StringDecoder.Decode("lo"),
				StringDecoder.Decode("ll"),
				StringDecoder.Decode("lm"),
				StringDecoder.Decode("lb"),
				StringDecoder.Decode("lc"),
				StringDecoder.Decode("mj"),
				StringDecoder.Decode("mk"),
				StringDecoder.Decode("mh"),
				StringDecoder.Decode("mi"),
				StringDecoder.Decode("mn"),
				StringDecoder.Decode("mo"),
				StringDecoder.Decode("ml"),
				StringDecoder.Decode("mm"),
				StringDecoder.Decode("mb"),
				StringDecoder.Decode("mc"),
				StringDecoder.Decode("bj"),
				StringDecoder.Decode("bk"),
				StringDecoder.Decode("bh"),
				StringDecoder.Decode("bi"),
				StringDecoder.Decode("bn"),
				StringDecoder.Decode("bo"),
				StringDecoder.Decode("bl"),
				StringDecoder.Decode("bm"),
				StringDecoder.Decode("bb"),
				StringDecoder.Decode("bc"),
				StringDecoder.Decode("cj"),
				StringDecoder.Decode("ck"),
				StringDecoder.Decode("ch"),
				StringDecoder.Decode("ci"),
				StringDecoder.Decode("cn"),
				StringDecoder.Decode("co"),
				StringDecoder.Decode("cl"),
				StringDecoder.Decode("cm"),
				StringDecoder.Decode("cb"),
				StringDecoder.Decode("cc"),
				StringDecoder.Decode("") + 'È' + 'È',
				StringDecoder.Decode("") + 'É' + 'É',
				StringDecoder.Decode("") + 'Ê' + 'Ê'
			};
			// Each five-character literal uses 'j' and 'k' and holds 'k' exactly twice. Across the
			// ten rows, those two positions cover all ten possible pairs once each.
			this.postnetPatterns = new string[][]
			{
				new string[]
				{
					StringDecoder.Decode("j"),
					StringDecoder.Decode("kkjjj")
				},
				new string[]
				{
					StringDecoder.Decode("k"),
					StringDecoder.Decode("jjjkk")
				},
				new string[]
				{
					StringDecoder.Decode("h"),
					StringDecoder.Decode("jjkjk")
				},
				new string[]
				{
					StringDecoder.Decode("i"),
					StringDecoder.Decode("jjkkj")
				},
				new string[]
				{
					StringDecoder.Decode("n"),
					StringDecoder.Decode("jkjjk")
				},
				new string[]
				{
					StringDecoder.Decode("o"),
					StringDecoder.Decode("jkjkj")
				},
				new string[]
				{
					StringDecoder.Decode("l"),
					StringDecoder.Decode("jkkjj")
				},
				new string[]
				{
					StringDecoder.Decode("m"),
					StringDecoder.Decode("kjjjk")
				},
				new string[]
				{
					StringDecoder.Decode("b"),
					StringDecoder.Decode("kjjkj")
				},
				new string[]
				{
					StringDecoder.Decode("c"),
					StringDecoder.Decode("kjkjj")
				}
			};
			// Each literal is the postnetPatterns literal for the same key with 'j' and 'k'
			// swapped. Each one therefore holds 'k' three times; row 0 is 'jjkkk' against 'kkjjj'.
			this.planetPatterns = new string[][]
			{
				new string[]
				{
					StringDecoder.Decode("j"),
					StringDecoder.Decode("jjkkk")
				},
				new string[]
				{
					StringDecoder.Decode("k"),
					StringDecoder.Decode("kkkjj")
				},
				new string[]
				{
					StringDecoder.Decode("h"),
					StringDecoder.Decode("kkjkj")
				},
				new string[]
				{
					StringDecoder.Decode("i"),
					StringDecoder.Decode("kkjjk")
				},
				new string[]
				{
					StringDecoder.Decode("n"),
					StringDecoder.Decode("kjkkj")
				},
				new string[]
				{
					StringDecoder.Decode("o"),
					StringDecoder.Decode("kjkjk")
				},
				new string[]
				{
					StringDecoder.Decode("l"),
					StringDecoder.Decode("kjjkk")
				},
				new string[]
				{
					StringDecoder.Decode("m"),
					StringDecoder.Decode("jkkkj")
				},
				new string[]
				{
					StringDecoder.Decode("b"),
					StringDecoder.Decode("jkkjk")
				},
				new string[]
				{
					StringDecoder.Decode("c"),
					StringDecoder.Decode("jkjkk")
				}
			};
			// 128 literals of '4' and '-' whose lengths run from 5 characters ('-----') to 15
			// characters (the final all-'4' entry). Any code that reads them must use each entry's
			// own length.
			this.asciiPatterns = new string[]
			{
				StringDecoder.Decode("-4-4-4-"),
				StringDecoder.Decode("44-4-4-44"),
				StringDecoder.Decode("---4-44"),
				StringDecoder.Decode("4444-4-4-"),
				StringDecoder.Decode("-444-4-44"),
				StringDecoder.Decode("44---4-"),
				StringDecoder.Decode("4-4--4-"),
				StringDecoder.Decode("444444-4-44"),
				StringDecoder.Decode("-4---44"),
				StringDecoder.Decode("44-444-4-"),
				StringDecoder.Decode("--44-4-"),
				StringDecoder.Decode("4444---44"),
				StringDecoder.Decode("-44444-4-"),
				StringDecoder.Decode("444-4--44"),
				StringDecoder.Decode("4-444--44"),
				StringDecoder.Decode("44444444-4-"),
				StringDecoder.Decode("-4-444-44"),
				StringDecoder.Decode("44-4---"),
				StringDecoder.Decode("-----"),
				StringDecoder.Decode("4444-444-44"),
				StringDecoder.Decode("-444---"),
				StringDecoder.Decode("44--44-44"),
				StringDecoder.Decode("4-4-44-44"),
				StringDecoder.Decode("444444---"),
				StringDecoder.Decode("-44-4--"),
				StringDecoder.Decode("44-44444-44"),
				StringDecoder.Decode("--4444-44"),
				StringDecoder.Decode("44444-4--"),
				StringDecoder.Decode("-4444444-44"),
				StringDecoder.Decode("444-444--"),
				StringDecoder.Decode("4-44444--"),
				StringDecoder.Decode("4444444444-44"),
				StringDecoder.Decode("-4-4--4"),
				StringDecoder.Decode("44-4-444-"),
				StringDecoder.Decode("---444-"),
				StringDecoder.Decode("4444-4--4"),
				StringDecoder.Decode("-444-444-"),
				StringDecoder.Decode("44----4"),
				StringDecoder.Decode("4-4---4"),
				StringDecoder.Decode("444444-444-"),
				StringDecoder.Decode("-4--44-"),
				StringDecoder.Decode("44-444--4"),
				StringDecoder.Decode("--44--4"),
				StringDecoder.Decode("4444--44-"),
				StringDecoder.Decode("-44444--4"),
				StringDecoder.Decode("444-4-44-"),
				StringDecoder.Decode("4-444-44-"),
				StringDecoder.Decode("44444444--4"),
				StringDecoder.Decode("-4-44444-"),
				StringDecoder.Decode("44-44-4-4"),
				StringDecoder.Decode("--4-4-4"),
				StringDecoder.Decode("4444-44444-"),
				StringDecoder.Decode("-4444-4-4"),
				StringDecoder.Decode("44--4444-"),
				StringDecoder.Decode("4-4-4444-"),
				StringDecoder.Decode("4444444-4-4"),
				StringDecoder.Decode("-44-444-4"),
				StringDecoder.Decode("44-4444444-"),
				StringDecoder.Decode("--444444-"),
				StringDecoder.Decode("44444-444-4"),
				StringDecoder.Decode("-444444444-"),
				StringDecoder.Decode("444-44444-4"),
				StringDecoder.Decode("4-4444444-4"),
				StringDecoder.Decode("444444444444-"),
				StringDecoder.Decode("-4-4-4444"),
				StringDecoder.Decode("44-4-4--"),
				StringDecoder.Decode("---4--"),
				StringDecoder.Decode("4444-4-4444"),
				StringDecoder.Decode("-444-4--"),
				StringDecoder.Decode("44---4444"),
				StringDecoder.Decode("4-4--4444"),
				StringDecoder.Decode("444444-4--"),
				StringDecoder.Decode("-4----"),
				StringDecoder.Decode("44-444-4444"),
				StringDecoder.Decode("--44-4444"),
				StringDecoder.Decode("4444----"),
				StringDecoder.Decode("-44444-4444"),
				StringDecoder.Decode("444-4---"),
				StringDecoder.Decode("4-444---"),
				StringDecoder.Decode("44444444-4444"),
				StringDecoder.Decode("-4-444--"),
				StringDecoder.Decode("44-4--444"),
				StringDecoder.Decode("----444"),
				StringDecoder.Decode("4444-444--"),
				StringDecoder.Decode("-444--444"),
				StringDecoder.Decode("44--44--"),
				StringDecoder.Decode("4-4-44--"),
				StringDecoder.Decode("444444--444"),
				StringDecoder.Decode("-44-4-444"),
				StringDecoder.Decode("44-44444--"),
				StringDecoder.Decode("--4444--"),
				StringDecoder.Decode("44444-4-444"),
				StringDecoder.Decode("-4444444--"),
				StringDecoder.Decode("444-444-444"),
				StringDecoder.Decode("4-44444-444"),
				StringDecoder.Decode("4444444444--"),
				StringDecoder.Decode("-4-44-4-"),
				StringDecoder.Decode("44-4-444444"),
				StringDecoder.Decode("---444444"),
				StringDecoder.Decode("4444-44-4-"),
				StringDecoder.Decode("-444-444444"),
				StringDecoder.Decode("44--4-4-"),
				StringDecoder.Decode("4-4-4-4-"),
				StringDecoder.Decode("444444-444444"),
				StringDecoder.Decode("-4--44444"),
				StringDecoder.Decode("44-4444-4-"),
				StringDecoder.Decode("--444-4-"),
				StringDecoder.Decode("4444--44444"),
				StringDecoder.Decode("-444444-4-"),
				StringDecoder.Decode("444-4-44444"),
				StringDecoder.Decode("4-444-44444"),
				StringDecoder.Decode("444444444-4-"),
				StringDecoder.Decode("-4-44444444"),
				StringDecoder.Decode("44-44-444-"),
				StringDecoder.Decode("--4-444-"),
				StringDecoder.Decode("4444-44444444"),
				StringDecoder.Decode("-4444-444-"),
				StringDecoder.Decode("44--4444444"),
				StringDecoder.Decode("4-4-4444444"),
				StringDecoder.Decode("4444444-444-"),
				StringDecoder.Decode("-44-44444-"),
				StringDecoder.Decode("44-4444444444"),
				StringDecoder.Decode("--444444444"),
				StringDecoder.Decode("44444-44444-"),
				StringDecoder.Decode("-444444444444"),
				StringDecoder.Decode("444-4444444-"),
				StringDecoder.Decode("4-444444444-"),
				StringDecoder.Decode("444444444444444")
			};
			this.pairValues = new string[]
			{
				char.ToString('\0'),
				char.ToString('\u0001'),
				char.ToString('\u0002'),
				char.ToString('\u0003'),
				char.ToString('\u0004'),
				char.ToString('\u0005'),
				char.ToString('\u0006'),
				char.ToString('\a'),
				char.ToString('\b'),
				char.ToString('\t'),
				char.ToString('\n'),
				char.ToString('\u000b'),
				char.ToString('\f'),
				char.ToString('\r'),
				char.ToString('\u000e'),
				char.ToString('\u000f'),
				char.ToString('\u0010'),
				StringDecoder.Decode("j\u0002"),
				StringDecoder.Decode("k\u0002"),
				StringDecoder.Decode("h\u0002"),
				StringDecoder.Decode("i\u0002"),
				StringDecoder.Decode("n\u0002"),
				StringDecoder.Decode("o\u0002"),
				StringDecoder.Decode("l\u0002"),
				StringDecoder.Decode("m\u0002"),
				StringDecoder.Decode("b\u0002"),
				StringDecoder.Decode("c\u0002"),
				StringDecoder.Decode("jj"),
				StringDecoder.Decode("jk"),
				StringDecoder.Decode("jh"),
				StringDecoder.Decode("ji"),
				StringDecoder.Decode("jn"),
				StringDecoder.Decode("jo"),
				StringDecoder.Decode("jl"),
				StringDecoder.Decode("jm"),
				StringDecoder.Decode("jb"),
				StringDecoder.Decode("jc"),
				StringDecoder.Decode("kj"),
				StringDecoder.Decode("kk"),
				StringDecoder.Decode("kh"),
				StringDecoder.Decode("ki"),
				StringDecoder.Decode("kn"),
				StringDecoder.Decode("ko"),
				StringDecoder.Decode("kl"),
				StringDecoder.Decode("km"),
				StringDecoder.Decode("kb"),
				StringDecoder.Decode("kc"),
				StringDecoder.Decode("hj"),
				StringDecoder.Decode("hk"),
				StringDecoder.Decode("hh"),
				StringDecoder.Decode("hi"),
				StringDecoder.Decode("hn"),
				StringDecoder.Decode("ho"),
				StringDecoder.Decode("hl"),
				StringDecoder.Decode("hm"),
				StringDecoder.Decode("hb"),
				StringDecoder.Decode("hc"),
				StringDecoder.Decode("ij"),
				StringDecoder.Decode("ik"),
				StringDecoder.Decode("ih"),
				StringDecoder.Decode("ii"),
				StringDecoder.Decode("in"),
				StringDecoder.Decode("io"),
				StringDecoder.Decode("il"),
				StringDecoder.Decode("im"),
				StringDecoder.Decode("ib"),
				StringDecoder.Decode("ic"),
				StringDecoder.Decode("nj"),
				StringDecoder.Decode("nk"),
				StringDecoder.Decode("nh"),
				StringDecoder.Decode("ni"),
				StringDecoder.Decode("nn"),
				StringDecoder.Decode("no"),
				StringDecoder.Decode("nl"),
				StringDecoder.Decode("nm"),
				StringDecoder.Decode("nb"),
				StringDecoder.Decode("nc"),
				StringDecoder.Decode("oj"),
				StringDecoder.Decode("ok"),
				StringDecoder.Decode("oh"),
				StringDecoder.Decode("oi"),
				StringDecoder.Decode("on"),
				StringDecoder.Decode("oo"),
				StringDecoder.Decode("ol"),
				StringDecoder.Decode("om"),
				StringDecoder.Decode("ob"),
				StringDecoder.Decode("oc"),
				StringDecoder.Decode("lj"),
				StringDecoder.Decode("lk"),
				StringDecoder.Decode("lh"),
				StringDecoder.Decode("li"),
				StringDecoder.Decode("ln"),
				StringDecoder.Decode("lo"),
				StringDecoder.Decode("ll"),
				StringDecoder.Decode("lm"),
				StringDecoder.Decode("lb"),
				StringDecoder.Decode("lc"),
				StringDecoder.Decode("mj"),
				StringDecoder.Decode("mk"),
				StringDecoder.Decode("mh"),
				StringDecoder.Decode("mi"),
				StringDecoder.Decode("mn"),
				StringDecoder.Decode("mo"),
				StringDecoder.Decode("ml"),
				StringDecoder.Decode("mm"),
				StringDecoder.Decode("mb"),
				StringDecoder.Decode("mc"),
				StringDecoder.Decode("bj"),
				StringDecoder.Decode("bk"),
				StringDecoder.Decode("bh"),
				StringDecoder.Decode("bi"),
				StringDecoder.Decode("bn"),
				StringDecoder.Decode("bo"),
				StringDecoder.Decode("bl"),
				StringDecoder.Decode("bm"),
				StringDecoder.Decode("bb"),
				StringDecoder.Decode("bc"),
				StringDecoder.Decode("cj"),
				StringDecoder.Decode("ck"),
				StringDecoder.Decode("ch"),
				StringDecoder.Decode("ci"),
				StringDecoder.Decode("cn"),
				StringDecoder.Decode("co"),
				StringDecoder.Decode("cl"),
				StringDecoder.Decode("cm"),
				StringDecoder.Decode("cb"),
				StringDecoder.Decode("cc"),
				char.ToString('\u007f')
			};
			// The integer selectors below take fixed starting values with no range checks. Their
			// meaning lies in the code that reads them, so a new default must be one that code
			// accepts.
			this.BarcodeType = 13;
			this.symbolMode = 2;
			this.InputData = StringDecoder.Decode("khinolmb");
			// AddChecksum and checkCharText start in opposite states.
			this.AddChecksum = true;
			this.checkCharText = false;
			this.postnetTall = 0.3226f;
			this.postnetShort = 0.127f;
			this.postnetSpacing = 0.066f;
			// leftMargin and topMargin both start at 0.2. Their case-twins, LeftMargin and
			// TopMargin, are set to 0 further down.
			this.leftMargin = 0.2f;
			this.topMargin = 0.2f;
			this.showText = true;
			// Text and bars both start black on a white background.
			this.TextColor = System.Drawing.Color.Black;
			this.barColor = System.Drawing.Color.Black;
			this.backColor = System.Drawing.Color.White;
			// Raw chars, so these two fields skip Decode, unlike the string options.
			this.codabarStart = 'A';
			this.codabarStop = 'B';
			// The character '0', not the number zero; any comparison against it must use a char.
			this.EncodingMode = '0';
			// barHeight starts at 1 and BarHeight at 0. These are separate fields despite the
			// shared name.
			this.barHeight = 1f;
			// The two width settings are independent starting values; neither is computed from the
			// other here.
			this.barWidthInches = 0.026f;
			this.barWidthMils = 10f;
			// narrowWide starts at 2.
			this.narrowWide = 2f;
			this.textMargin = 0f;
			// The add-on string starts from an empty literal, and both add-on flags start false.
			this.AddOnCode = StringDecoder.Decode("");
			this.HasTwoDigitAddOn = false;
			this.HasFiveDigitAddOn = false;
			this.numberSystem = StringDecoder.Decode("k");
			// quietZone starts at 0.5.
			this.quietZone = 0.5f;
			this.rotate = 0;
			this.imageMode = 0;
			this.EnableFunctionCodes = false;
			// Resolution starts at 96 with autoResolution true.
			this.Resolution = 96;
			this.lastError = StringDecoder.Decode("");
			// imageFormatIndex and bearerBarVert both start at 5, while useBearerBars starts
			// false.
			this.imageFormatIndex = 5;
			this.bearerBarVert = 5;
			this.autoResolution = true;
			this.scaleMode = 1;
			this.showLabel = true;
			this.useBearerBars = false;
			this.fontSuffix = StringDecoder.Decode("");
			this.encodedSuffix = StringDecoder.Decode("");
			// dirtyFlag starts false.
			this.dirtyFlag = false;
			// Every layout working value starts at 0, so any computation that divides by one of
			// them before it is set would divide by zero.
			this.LeftMargin = 0f;
			this.TopMargin = 0f;
			this.textGap = 0f;
			this.ModuleWidth = 0f;
			this.BarHeight = 0f;
			this.wideElementWidth = 0f;
			this.AddOnGap = 0f;
			this.CurrentX = 0f;
			this.LongBarHeight = 0f;
			this.extraBarHeight = 0f;
			this.interCharGap = 0f;
			this.EncodedData = StringDecoder.Decode("");
			// LeadingDigits and TrailingDigits start from the same one-character literal.
			this.LeadingDigits = StringDecoder.Decode("p");
			this.TrailingDigits = StringDecoder.Decode("p");
			this.CheckCharacter = StringDecoder.Decode("");
			// Starts as a new empty builder rather than null.
			this.DisplayText = new StringBuilder();
			// Starts as default(BarLayout).
			this.cursor = default(BarLayout);
			// Starts as the default value of the nested ErrorState type.
			this.errorState = default(MidaDexLinear.ErrorState);
			// drawBars starts true, and charGrouping starts at 0.
			this.drawBars = true;
			this.charGrouping = 0;
			// Border widths and the add-on spacing factor all start at 0.
			this.SideBorderWidth = 0f;
			this.BorderThickness = 0f;
			this.AddOnSpacingFactor = 0f;
			// The size is given in points through GraphicsUnit.Point, so the font's pixel height
			// follows the resolution of whatever Graphics draws it. The family name comes from
			// Decode. textFont is not created here.
			this.labelFont = new Font(StringDecoder.Decode("\u001b(3;6"), 9f, GraphicsUnit.Point);
			this.labelText = StringDecoder.Decode("");
			// No bitmap exists until other code creates one.
			this.outputImage = null;
			// IsSimpleNumeric starts false.
			this.IsSimpleNumeric = false;
			this.LastDecoded = StringDecoder.Decode("");
			// Runs after every field above has its default, so ResetState sees fully built tables
			// and starting options. Any assignment moved below this call would not be in place
			// while ResetState runs.
			this.ResetState();
		}
	}
}
