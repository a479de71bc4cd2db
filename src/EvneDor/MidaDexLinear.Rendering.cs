/*
 * Exposes one web method per barcode symbology; each one fills instance settings and returns the
 * rendered image as bytes. Every public method follows the same path: it sets shared instance
 * fields such as BarcodeType, Barcode, Resolution and rotate, then maps the requested format name
 * through ApplyImageFormat, and then calls GetImageBytes. GetImageBytes calls RenderBitmap, which
 * builds start/stop patterns and encoded data, then lays the symbol out twice: first on a
 * throwaway probe bitmap to measure it, then on a correctly sized bitmap. Because all state lives
 * in fields, the settings must be written before GetImageBytes runs.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Text;
using System.Text;
using System.Web.Services;

namespace EvneDor
{
    public partial class MidaDexLinear : System.Web.Services.WebService
    {
        /// <summary>
        /// Sets BarcodeType 13, which BuildPatterns, BuildEncodedData and DrawSymbol route to the
        /// Code128 start character choice, EncodeCode128 and DrawCode128. Code128Set selects the
        /// start character.
        /// </summary>
        [WebMethod]
        public byte[] Code128(string Barcode, string Code128Set, bool ShowText, bool ApplyTilde, string ImageFormat, int Resolution, int Rotate, string BarHeight, string XDimensionMils)
        {
            this.BarWidthMils = XDimensionMils;
            this.BarHeightInches = BarHeight;
            // Convert.ToChar(string) throws when the string is null or is not exactly one
            // character long. BuildPatterns only recognises 'A', 'B', '0' and 'C'.
            this.EncodingMode = Convert.ToChar(Code128Set);
            this.BarcodeType = 13;
            this.ShowText = ShowText;
            this.DotsPerInch = Resolution;
            this.rotate = Rotate;
            this.Barcode = Barcode;
            this.ApplyTilde = ApplyTilde;
            // The format must be applied after the other settings and before GetImageBytes,
            // because GetImageBytes reads ImageFormatIndex when it saves the image.
            this.ApplyImageFormat(ImageFormat);
            return this.GetImageBytes();
        }

        /// <summary>
        /// Turns a caller-supplied format name into ImageFormatIndex, which GetImageBytes reads. If
        /// the name is null or not a key in the table, ImageFormatIndex keeps whatever value it
        /// already had.
        /// </summary>
        private void ApplyImageFormat(string format)
        {
            // The lookup table is built on the first call that finds it null, then reused from
            // CachedTables by every later call.
            if (CachedTables.ImageFormatTable == null)
            {
                // Fifteen keys are stored, each mapped to a code from 0 to 14, and three
                // consecutive codes share one output format.
                Hashtable formats = new Hashtable(30, 0.5f);
                formats.Add(StringDecoder.Decode("\u0010\n\u001d"), 0);
                formats.Add(StringDecoder.Decode("0*="), 1);
                formats.Add(StringDecoder.Decode("\u0010*="), 2);
                formats.Add(StringDecoder.Decode("\u001d\u0013\u001c"), 3);
                formats.Add(StringDecoder.Decode("\u001d3<"), 4);
                formats.Add(StringDecoder.Decode("=3<"), 5);
                formats.Add(StringDecoder.Decode("\u000e\u0013\u001c\u001c"), 6);
                formats.Add(StringDecoder.Decode("\u000e3<<"), 7);
                formats.Add(StringDecoder.Decode(".3<<"), 8);
                formats.Add(StringDecoder.Decode("\u0018\u0017\n"), 9);
                formats.Add(StringDecoder.Decode("\u00187*"), 10);
                formats.Add(StringDecoder.Decode("87*"), 11);
                formats.Add(StringDecoder.Decode("\n\u0014\u001d"), 12);
                formats.Add(StringDecoder.Decode("\n4="), 13);
                formats.Add(StringDecoder.Decode("*4="), 14);
                CachedTables.ImageFormatTable = formats;
            }

            // Hashtable lookup uses the key's default equality, so a name matches only if it is
            // exactly equal to a stored key.
            object index = format;

            if (format != null)
            {
                if ((index = CachedTables.ImageFormatTable[index]) != null)
                {
                    // Codes map in groups of three. Tracing through GetImageBytes: codes 0 to 2
                    // give index 0 (JPEG, through the default branch), 3 to 5 give 1 (GIF), 6 to 8
                    // give 3 (TIFF), 9 to 11 give 4 (BMP), and 12 to 14 give 2 (PNG).
                    switch ((int) index)
                    {
                        case 0:
                        case 1:
                        case 2:
                            this.ImageFormatIndex = 0;
                            return;

                        case 3:
                        case 4:
                        case 5:
                            this.ImageFormatIndex = 1;
                            return;

                        case 6:
                        case 7:
                        case 8:
                            this.ImageFormatIndex = 3;
                            return;

                        case 9:
                        case 10:
                        case 11:
                            this.ImageFormatIndex = 4;
                            return;

                        case 12:
                        case 13:
                        case 14:
                            this.ImageFormatIndex = 2;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Renders the current settings with RenderBitmap and encodes the bitmap into a memory
        /// stream in the format chosen by ImageFormatIndex. It returns the stream's bytes.
        /// </summary>
        private byte[] GetImageBytes()
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            Bitmap image = this.RenderBitmap();
            // Index 0 and any value outside 1 to 4 fall through to JPEG.
            switch (this.ImageFormatIndex)
            {
                case 1:
                    image.Save(stream, System.Drawing.Imaging.ImageFormat.Gif);
                    break;

                case 2:
                    image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                    break;

                case 3:
                    image.Save(stream, System.Drawing.Imaging.ImageFormat.Tiff);
                    break;

                case 4:
                    image.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
                    break;

                default:
                    image.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                    break;
            }
            // The bitmap is disposed once it has been saved; only the byte copy from ToArray
            // leaves this method.
            image.Dispose();
            return stream.ToArray();
        }

        /// <summary>
        /// Wraps Code128. It prefixes the data with a fixed character, forces tilde processing on,
        /// and passes a fixed decoded set code in place of a caller-chosen set.
        /// </summary>
        [WebMethod]
        public byte[] UCC128(string Barcode, bool ShowText, string ImageFormat, int Resolution, int Rotate, string BarHeight, string XDimensionMils)
        {
            this.BarWidthMils = XDimensionMils;
            // The prefix character becomes part of the data that Code128 encodes.
            Barcode = 'Ê' + Barcode;
            // ApplyTilde is passed as true whatever the caller wants; Code128 then overwrites
            // BarWidthMils with the same value.
            return this.Code128(Barcode, StringDecoder.Decode("j"), ShowText, true, ImageFormat, Resolution, Rotate, BarHeight, XDimensionMils);
        }

        /// <summary>
        /// Sets BarcodeType 0, which selects the pattern pair BuildPatterns gives type 0,
        /// EncodeCode39 and DrawCode39. Narrow2Wide sets the ratio that ComputeDimensions uses for
        /// wideElementWidth.
        /// </summary>
        [WebMethod]
        public byte[] Code39(string Barcode, bool ShowText, bool CheckChar, bool CheckCharText, string ImageFormat, int Resolution, int Rotate, string Narrow2Wide, string BarHeight, string XDimensionMils)
        {
            this.BarWidthMils = XDimensionMils;
            this.BarHeightInches = BarHeight;
            this.NarrowWide = Narrow2Wide;
            this.ShowText = ShowText;
            this.BarcodeType = 0;
            this.DotsPerInch = Resolution;
            this.rotate = Rotate;
            this.Barcode = Barcode;
            this.CheckChar = CheckChar;
            this.CheckCharText = CheckCharText;
            this.ApplyImageFormat(ImageFormat);
            return this.GetImageBytes();
        }

        /// <summary>
        /// Same settings as Code39, but BarcodeType 1 routes the data through EncodeFullAscii and
        /// draws it with DrawCode39Extended.
        /// </summary>
        [WebMethod]
        public byte[] Code39Ext(string Barcode, bool ShowText, bool CheckChar, bool CheckCharText, string ImageFormat, int Resolution, int Rotate, string Narrow2Wide, string BarHeight, string XDimensionMils)
        {
            this.BarWidthMils = XDimensionMils;
            this.BarHeightInches = BarHeight;
            this.NarrowWide = Narrow2Wide;
            this.BarcodeType = 1;
            this.ShowText = ShowText;
            this.DotsPerInch = Resolution;
            this.rotate = Rotate;
            this.Barcode = Barcode;
            this.CheckChar = CheckChar;
            this.CheckCharText = CheckCharText;
            this.ApplyImageFormat(ImageFormat);
            return this.GetImageBytes();
        }

        /// <summary>
        /// BarcodeType 2 gives the fixed 'Ë'/'Ì' start and stop characters in BuildPatterns, the
        /// data goes through EncodeInterleaved2Of5, and DrawInterleaved2Of5 draws it.
        /// </summary>
        [WebMethod]
        public byte[] I2of5(string Barcode, bool ShowText, bool CheckChar, bool CheckCharText, string ImageFormat, int Resolution, int Rotate, string Narrow2Wide, string BarHeight, string XDimensionMils)
        {
            this.BarWidthMils = XDimensionMils;
            this.BarHeightInches = BarHeight;
            this.NarrowWide = Narrow2Wide;
            this.BarcodeType = 2;
            this.ShowText = ShowText;
            this.DotsPerInch = Resolution;
            this.rotate = Rotate;
            this.Barcode = Barcode;
            this.CheckChar = CheckChar;
            this.CheckCharText = CheckCharText;
            this.ApplyImageFormat(ImageFormat);
            return this.GetImageBytes();
        }

        /// <summary>
        /// BarcodeType 3 computes the check with ComputeMod11Check and draws with DrawCode11.
        /// </summary>
        [WebMethod]
        public byte[] Code11(string Barcode, bool ShowText, bool CheckChar, bool CheckCharText, string ImageFormat, int Resolution, int Rotate, string Narrow2Wide, string BarHeight, string XDimensionMils)
        {
            this.BarWidthMils = XDimensionMils;
            this.BarHeightInches = BarHeight;
            this.NarrowWide = Narrow2Wide;
            this.BarcodeType = 3;
            this.ShowText = ShowText;
            this.DotsPerInch = Resolution;
            this.rotate = Rotate;
            this.Barcode = Barcode;
            this.CheckChar = CheckChar;
            this.CheckCharText = CheckCharText;
            this.ApplyImageFormat(ImageFormat);
            return this.GetImageBytes();
        }

        /// <summary>
        /// BarcodeType 4 takes its start and stop characters from codabarStart and codabarStop,
        /// which this method does not set. The check is computed by ComputeMod16Check.
        /// </summary>
        [WebMethod]
        public byte[] Codabar(string Barcode, bool ShowText, bool CheckChar, bool CheckCharText, string ImageFormat, int Resolution, int Rotate, string Narrow2Wide, string BarHeight, string XDimensionMils)
        {
            this.BarWidthMils = XDimensionMils;
            this.BarHeightInches = BarHeight;
            this.NarrowWide = Narrow2Wide;
            this.BarcodeType = 4;
            this.ShowText = ShowText;
            this.DotsPerInch = Resolution;
            this.rotate = Rotate;
            this.Barcode = Barcode;
            this.CheckChar = CheckChar;
            this.CheckCharText = CheckCharText;
            this.ApplyImageFormat(ImageFormat);
            return this.GetImageBytes();
        }

        /// <summary>
        /// BarcodeType 5 computes the check with ComputeLuhnCheck and draws with DrawMsi.
        /// </summary>
        [WebMethod]
        public byte[] MSI(string Barcode, bool ShowText, bool CheckChar, bool CheckCharText, string ImageFormat, int Resolution, int Rotate, string Narrow2Wide, string BarHeight, string XDimensionMils)
        {
            this.BarWidthMils = XDimensionMils;
            this.BarHeightInches = BarHeight;
            this.NarrowWide = Narrow2Wide;
            this.BarcodeType = 5;
            this.ShowText = ShowText;
            this.DotsPerInch = Resolution;
            this.rotate = Rotate;
            this.Barcode = Barcode;
            this.CheckChar = CheckChar;
            this.CheckCharText = CheckCharText;
            this.ApplyImageFormat(ImageFormat);
            return this.GetImageBytes();
        }

        /// <summary>
        /// Takes no Narrow2Wide argument, so NarrowWide keeps its current value. BarcodeType 6
        /// parses with ParseUpcA and makes the caption split into four groups in DrawCaption.
        /// </summary>
        [WebMethod]
        public byte[] UPCa(string Barcode, bool ShowText, bool CheckChar, bool CheckCharText, string ImageFormat, int Resolution, int Rotate, string BarHeight, string XDimensionMils)
        {
            this.BarWidthMils = XDimensionMils;
            this.BarHeightInches = BarHeight;
            this.BarcodeType = 6;
            this.ShowText = ShowText;
            this.DotsPerInch = Resolution;
            this.rotate = Rotate;
            this.Barcode = Barcode;
            this.CheckChar = CheckChar;
            this.CheckCharText = CheckCharText;
            this.ApplyImageFormat(ImageFormat);
            return this.GetImageBytes();
        }

        /// <summary>
        /// BarcodeType 7 computes the check with ComputeUpcCheck and draws with DrawStandard2Of5.
        /// No narrow-to-wide ratio is taken.
        /// </summary>
        [WebMethod]
        public byte[] Ind25(string Barcode, bool ShowText, bool CheckChar, bool CheckCharText, string ImageFormat, int Resolution, int Rotate, string BarHeight, string XDimensionMils)
        {
            this.BarWidthMils = XDimensionMils;
            this.BarHeightInches = BarHeight;
            this.BarcodeType = 7;
            this.ShowText = ShowText;
            this.DotsPerInch = Resolution;
            this.rotate = Rotate;
            this.Barcode = Barcode;
            this.CheckChar = CheckChar;
            this.CheckCharText = CheckCharText;
            this.ApplyImageFormat(ImageFormat);
            return this.GetImageBytes();
        }

        /// <summary>
        /// BarcodeType 8 only collects digits (CollectDigits) and draws with DrawMatrix2Of5.
        /// </summary>
        [WebMethod]
        public byte[] Mat25(string Barcode, bool ShowText, bool CheckChar, bool CheckCharText, string ImageFormat, int Resolution, int Rotate, string Narrow2Wide, string BarHeight, string XDimensionMils)
        {
            this.BarWidthMils = XDimensionMils;
            this.BarHeightInches = BarHeight;
            this.NarrowWide = Narrow2Wide;
            this.BarcodeType = 8;
            this.ShowText = ShowText;
            this.DotsPerInch = Resolution;
            this.rotate = Rotate;
            this.Barcode = Barcode;
            this.CheckChar = CheckChar;
            this.CheckCharText = CheckCharText;
            this.ApplyImageFormat(ImageFormat);
            return this.GetImageBytes();
        }

        /// <summary>
        /// BarcodeType 9 computes checks with ComputeCode93Checks and draws with DrawCode93.
        /// </summary>
        [WebMethod]
        public byte[] Code93(string Barcode, bool ShowText, bool CheckChar, bool CheckCharText, string ImageFormat, int Resolution, int Rotate, string Narrow2Wide, string BarHeight, string XDimensionMils)
        {
            this.BarWidthMils = XDimensionMils;
            this.BarHeightInches = BarHeight;
            this.NarrowWide = Narrow2Wide;
            this.BarcodeType = 9;
            this.ShowText = ShowText;
            this.DotsPerInch = Resolution;
            this.rotate = Rotate;
            this.Barcode = Barcode;
            this.CheckChar = CheckChar;
            this.CheckCharText = CheckCharText;
            this.ApplyImageFormat(ImageFormat);
            return this.GetImageBytes();
        }

        /// <summary>
        /// BarcodeType 10 parses with ParseEan13. No CheckChar flag is taken, so the existing
        /// CheckChar value is left in place.
        /// </summary>
        [WebMethod]
        public byte[] Ean13(string Barcode, bool ShowText, string ImageFormat, int Resolution, int Rotate, string BarHeight, string XDimensionMils)
        {
            this.BarWidthMils = XDimensionMils;
            this.BarHeightInches = BarHeight;
            this.BarcodeType = 10;
            this.ShowText = ShowText;
            this.DotsPerInch = Resolution;
            this.rotate = Rotate;
            this.Barcode = Barcode;
            // Forcing CheckCharText means BuildEncodedData appends CheckCharacter to the caption
            // whenever text is shown.
            this.CheckCharText = true;
            this.ApplyImageFormat(ImageFormat);
            return this.GetImageBytes();
        }

        /// <summary>
        /// BarcodeType 11 parses with ParseEan8 and forces the check character into the caption, as
        /// Ean13 does.
        /// </summary>
        [WebMethod]
        public byte[] Ean8(string Barcode, bool ShowText, string ImageFormat, int Resolution, int Rotate, string BarHeight, string XDimensionMils)
        {
            this.BarWidthMils = XDimensionMils;
            this.BarHeightInches = BarHeight;
            this.BarcodeType = 11;
            this.ShowText = ShowText;
            this.DotsPerInch = Resolution;
            this.rotate = Rotate;
            this.Barcode = Barcode;
            this.CheckCharText = true;
            this.ApplyImageFormat(ImageFormat);
            return this.GetImageBytes();
        }

        /// <summary>
        /// BarcodeType 12 parses with ParseUpcE. UPCESystem is stored as the number system string.
        /// </summary>
        [WebMethod]
        public byte[] UPCe(string Barcode, bool ShowText, bool CheckChar, bool CheckCharText, string ImageFormat, char UPCESystem, int Resolution, int Rotate, string BarHeight, string XDimensionMils)
        {
            this.BarWidthMils = XDimensionMils;
            this.BarHeightInches = BarHeight;
            // The single char becomes a one-character string.
            this.NumberSystem = UPCESystem.ToString();
            this.BarcodeType = 12;
            this.ShowText = ShowText;
            this.DotsPerInch = Resolution;
            this.rotate = Rotate;
            this.Barcode = Barcode;
            this.CheckChar = CheckChar;
            this.CheckCharText = CheckCharText;
            this.ApplyImageFormat(ImageFormat);
            return this.GetImageBytes();
        }

        /// <summary>
        /// BarcodeType 16 uses ComputeModulo10Check. No bar width, bar height or spacing is passed
        /// in, so the sizes already held by this instance are used; RenderBitmap sizes this type
        /// from LongBarHeight and a doubled TopMargin.
        /// </summary>
        [WebMethod]
        public byte[] Planet(string Barcode, bool ShowText, bool CheckChar, bool CheckCharText, string ImageFormat, int Resolution, int Rotate)
        {
            this.BarcodeType = 16;
            this.ShowText = ShowText;
            this.DotsPerInch = Resolution;
            this.rotate = Rotate;
            this.Barcode = Barcode;
            this.CheckChar = CheckChar;
            this.CheckCharText = CheckCharText;
            this.ApplyImageFormat(ImageFormat);
            return this.GetImageBytes();
        }

        /// <summary>
        /// BarcodeType 15 takes its tall-bar, short-bar and spacing sizes as strings in place of a
        /// bar width and height. ComputeDimensions scales them into LongBarHeight, extraBarHeight
        /// and interCharGap.
        /// </summary>
        [WebMethod]
        public byte[] Postnet(string Barcode, bool ShowText, bool CheckChar, bool CheckCharText, string ImageFormat, int Resolution, int Rotate, string PostnetTall, string PostnetShort, string PostnetSpacing)
        {
            this.PostnetTall = PostnetTall;
            this.PostnetShort = PostnetShort;
            this.PostnetSpacing = PostnetSpacing;
            this.BarcodeType = 15;
            this.ShowText = ShowText;
            this.DotsPerInch = Resolution;
            this.rotate = Rotate;
            this.Barcode = Barcode;
            this.CheckChar = CheckChar;
            this.CheckCharText = CheckCharText;
            this.ApplyImageFormat(ImageFormat);
            return this.GetImageBytes();
        }

        /// <summary>
        /// BarcodeType 17 is the one type whose start and stop come from ChooseTelepenMode, not
        /// from fixed patterns. BuildEncodedData also does not wrap its data in
        /// LeadingDigits/TrailingDigits.
        /// </summary>
        [WebMethod]
        public byte[] Telepen(string Barcode, bool ShowText, bool CheckChar, bool CheckCharText, string ImageFormat, int Resolution, int Rotate, string BarHeight, string XDimensionMils)
        {
            this.BarWidthMils = XDimensionMils;
            this.BarHeightInches = BarHeight;
            this.BarcodeType = 17;
            this.ShowText = ShowText;
            this.Barcode = Barcode;
            this.CheckChar = CheckChar;
            this.CheckCharText = CheckCharText;

            this.DotsPerInch = Resolution;
            this.rotate = Rotate;
            this.ApplyImageFormat(ImageFormat);
            return this.GetImageBytes();
        }

        /// <summary>
        /// Produces the final bitmap in two passes. A probe pass on a 1000x1000 scratch bitmap runs
        /// LayoutCaption and DrawSymbol to learn the symbol's extent in CurrentX. The final bitmap
        /// is sized from that extent plus margins, caption and label, then everything is drawn
        /// again. When no data was encoded, it returns a small bitmap showing the error text.
        /// </summary>
        private Bitmap RenderBitmap()
        {
            // Per-render state is reset first, so that pieces from an earlier request on this
            // instance are not concatenated into this one.
            this.LeadingDigits = StringDecoder.Decode("");
            this.TrailingDigits = StringDecoder.Decode("");
            this.CheckCharacter = StringDecoder.Decode("");
            this.EncodedData = StringDecoder.Decode("");
            this.DisplayText = new StringBuilder();
            // cursor and errorState are reset to their default values and then to their own Reset
            // state for each render.
            this.cursor = default(BarLayout);
            this.cursor.Reset();
            this.errorState = default(ErrorState);
            this.errorState.Reset();
            float fontSize = 10f;
            // textFont is rebuilt at 10 points on every call and disposed at the end of a
            // successful render.
            this.textFont = new Font(StringDecoder.Decode(""), fontSize, GraphicsUnit.Point);
            // BuildPatterns must run before BuildEncodedData, because BuildEncodedData
            // concatenates the LeadingDigits and TrailingDigits that BuildPatterns sets.
            this.BuildPatterns();
            this.BuildEncodedData();
            // A fixed 195x48 white bitmap with errorState's text centred on it is returned here.
            // It does not use the requested resolution or rotation.
            if (this.EncodedData == StringDecoder.Decode(""))
            {
                Bitmap blank = new Bitmap(195, 48);
                Graphics blankGraphics = Graphics.FromImage(blank);
                blankGraphics.PageUnit = GraphicsUnit.Pixel;
                blankGraphics.PageScale = 1f;
                blankGraphics.Clear(Color.White);
                StringFormat format = StringFormat.GenericTypographic;
                format.Alignment = StringAlignment.Center;
                format.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
                blankGraphics.DrawString(this.errorState.GetText(), this.textFont, new SolidBrush(Color.Black), new RectangleF(0, 0, 195, 48), format);
                blankGraphics.Dispose();
                blankGraphics = null;
                return blank;
            }
            else
            {
                // Every stored dimension is multiplied by Resolution / 2.54 and truncated to whole
                // pixels. For example, at Resolution 300 the scale is about 118.11.
                this.ComputeDimensions(this.Resolution / 2.54f);
                // drawBars is false for the probe pass and set back to true before the final
                // bitmap is built.
                this.drawBars = false;
                Bitmap probe = new Bitmap(1000, 1000);
                Graphics graphics = Graphics.FromImage(probe);
                graphics.PageUnit = GraphicsUnit.Pixel;
                graphics.PageScale = 1f;
                // The probe pass leaves CurrentX at the right edge of the symbol, and the width is
                // read from that.
                this.LayoutCaption(graphics, this.textFont, this.EncodedData.ToString());
                this.DrawSymbol(graphics);
                this.drawBars = true;
                float height = 0;
                double width = 0;
                // Types 15 and 16 are sized from LongBarHeight with TopMargin counted twice; all
                // other types use BarHeight plus one TopMargin.
                if ((this.BarcodeType != 16) && (this.BarcodeType != 15))
                {
                    height = height + this.BarHeight + this.TopMargin;
                }
                else
                {
                    height = height + this.LongBarHeight + this.TopMargin * 2;
                }
                // Width is the symbol's right edge plus a LeftMargin, which gives a margin on both
                // sides.
                width = width + this.CurrentX + this.LeftMargin;
                SizeF textSize;
                // Text is measured in points and converted back to pixels with / 72 * Resolution.
                // For example, a 12-point height at 300 dpi adds 50 pixels.
                if (this.showText)
                {
                    graphics.PageUnit = GraphicsUnit.Point;
                    textSize = graphics.MeasureString(this.DisplayText.ToString(), this.textFont);
                    textSize.Height = (textSize.Height / 72 * this.Resolution);
                    height = height + textSize.Height + this.textGap;
                    // For types 6 and 12 the width grows by the width of the first caption
                    // character. DrawCaption draws that character on its own at cursor.Left().
                    if ((this.BarcodeType == 6) || (this.BarcodeType == 12))
                    {
                        width = width + (graphics.MeasureString(this.DisplayText.ToString().Substring(0, 1), this.textFont).Width / 72 * this.Resolution);
                    }
                    graphics.PageUnit = GraphicsUnit.Pixel;
                }
                double textLeft;
                float textHeight;
                // If the label is wider than the symbol, the image is widened to the label width
                // and LeftMargin is recomputed to centre the symbol. For example, with width 300
                // and LeftMargin 20, textLeft is 260; a 400-pixel label gives LeftMargin (400 -
                // 260) / 2 = 70.
                if (this.showLabel)
                {
                    textLeft = width - 2 * this.LeftMargin;
                    textHeight = this.textFont.GetHeight();
                    // Without a caption, no caption height is reserved under the label.
                    if (!this.showText)
                    {
                        textHeight = 0;
                    }
                    if (width < graphics.MeasureString(this.labelText, this.labelFont).Width)
                    {
                        width = graphics.MeasureString(this.labelText, this.labelFont).Width;
                        this.LeftMargin = Convert.ToInt64((width - textLeft) / 2);
                    }
                    // Height is raised, never lowered, so that the label fits above the bars, gap
                    // and caption. Types 15 and 16 measure with LongBarHeight.
                    if (height < (this.labelFont.GetHeight() + this.TopMargin + this.BarHeight + this.textGap + textHeight))
                    {
                        if ((this.BarcodeType == 15) || (this.BarcodeType == 16))
                        {
                            height = this.labelFont.GetHeight() + this.TopMargin + this.LongBarHeight + this.textGap + textHeight;
                        }
                        else
                        {
                            height = this.labelFont.GetHeight() + this.TopMargin + this.BarHeight + this.textGap + textHeight;
                        }
                    }
                }
                // An odd width is bumped by one; for example, 301 becomes 302.
                if (width % 2 != 0)
                {
                    width++;
                }
                // Adds a bottom border of BorderThickness modules; ComputeDimensions already added
                // the top one into TopMargin.
                height = height + this.BorderThickness * this.ModuleWidth;
                graphics.Dispose();
                graphics = null;
                probe.Dispose();
                probe = null;
                // The probe bitmap and its Graphics are released before the final bitmap is
                // created at the measured size and stamped with Resolution as its dpi.
                this.outputImage = new Bitmap((int) width, (int) height);
                this.outputImage.SetResolution(this.Resolution, this.Resolution);
                graphics = Graphics.FromImage(this.outputImage);
                graphics.PageUnit = GraphicsUnit.Pixel;
                graphics.PageScale = 1f;
                // When the background equals the bar colour, it is switched to black or white. If
                // both are white the background becomes black; if both are black it becomes white;
                // any other equal pair gives black. An empty background becomes white.
                if ((this.backColor == this.barColor) && (this.backColor == Color.White))
                {
                    this.backColor = Color.Black;
                }
                else if ((this.backColor == this.barColor) && (this.backColor == Color.Black))
                {
                    this.backColor = Color.White;
                }
                else if (this.backColor.IsEmpty)
                {
                    this.backColor = Color.White;
                }
                else if (this.backColor == this.barColor)
                {
                    this.backColor = Color.Black;
                }
                graphics.Clear(this.backColor);
                // The second pass repeats LayoutCaption and DrawSymbol on the real bitmap.
                // DrawSymbol resets CurrentX, so both passes start from the same LeftMargin.
                this.LayoutCaption(graphics, this.textFont, this.EncodedData.ToString());
                this.DrawSymbol(graphics);
                if (this.showText)
                {
                    this.DrawCaption(graphics, this.DisplayText.ToString(), GraphicsUnit.Pixel);
                }
                if (this.showLabel)
                {
                    // DrawLabel uses a newly created labelFont at the caption's point size.
                    this.labelFont = new Font(StringDecoder.Decode("\u001B(3;6"), fontSize, GraphicsUnit.Point);
                    this.DrawLabel(graphics);
                }
                // Only 90, 180 and 270 rotate the image; any other value leaves it as drawn.
                // Rotation happens after sizing, so the width and height swap for 90 and 270.
                switch (this.rotate)
                {
                    case 90:
                        this.outputImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        break;

                    case 180:
                        this.outputImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        break;

                    case 270:
                        this.outputImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
                        break;
                }
                graphics.Dispose();
                Bitmap result;
                // If disposing the font throws, the error text is stored and null is returned in
                // place of the image.
                try
                {
                    this.textFont.Dispose();
                    this.textFont = null;
                    result = this.outputImage;
                }
                catch (Exception ex)
                {
                    this.errorState.SetText(ex.ToString());
                    this.textFont = null;
                    result = null;
                }
                return result;
            }
        }

        /// <summary>
        /// Sets the start and stop pieces, LeadingDigits and TrailingDigits, that BuildEncodedData
        /// wraps around the data. Most types use one of two decoded pairs, while types 2 and 13 use
        /// fixed characters and type 4 uses the codabar fields.
        /// </summary>
        private void BuildPatterns()
        {
            // marker stays a space if EncodingMode is none of the Code128 values checked below, so
            // that space becomes LeadingDigits.
            char marker = ' ';
            switch (this.BarcodeType)
            {
                case 0:
                    this.LeadingDigits = StringDecoder.Decode("p");
                    this.TrailingDigits = StringDecoder.Decode("p");
                    break;

                case 1:
                    this.LeadingDigits = StringDecoder.Decode("p");
                    this.TrailingDigits = StringDecoder.Decode("p");
                    break;

                case 9:
                    this.LeadingDigits = StringDecoder.Decode("r");
                    this.TrailingDigits = StringDecoder.Decode("s");
                    break;

                case 14:
                    this.LeadingDigits = StringDecoder.Decode("r");
                    this.TrailingDigits = StringDecoder.Decode("s");
                    break;

                // Interleaved 2 of 5 uses literal characters, not decoded strings.
                case 2:
                    marker = 'Ë';
                    this.LeadingDigits = marker.ToString();
                    marker = 'Ì';
                    this.TrailingDigits = marker.ToString();
                    break;

                case 3:
                    this.LeadingDigits = StringDecoder.Decode("r");
                    this.TrailingDigits = StringDecoder.Decode("s");
                    break;

                // Codabar's start and stop characters come from instance fields, so changing
                // codabarStart or codabarStop changes the symbol.
                case 4:
                    this.LeadingDigits = this.codabarStart.ToString();
                    this.TrailingDigits = this.codabarStop.ToString();
                    break;

                case 5:
                    this.LeadingDigits = StringDecoder.Decode("r");
                    this.TrailingDigits = StringDecoder.Decode("s");
                    break;

                case 7:
                    this.LeadingDigits = StringDecoder.Decode("r");
                    this.TrailingDigits = StringDecoder.Decode("s");
                    break;

                case 8:
                    this.LeadingDigits = StringDecoder.Decode("r");
                    this.TrailingDigits = StringDecoder.Decode("s");
                    break;

                case 15:
                    this.LeadingDigits = StringDecoder.Decode("r");
                    this.TrailingDigits = StringDecoder.Decode("s");
                    break;

                case 16:
                    this.LeadingDigits = StringDecoder.Decode("p");
                    this.TrailingDigits = StringDecoder.Decode("p");
                    break;

                // The Code128 start character follows EncodingMode: 'A' gives 'Ë', 'B' or '0'
                // gives 'Ì', and 'C' gives 'Í'. Every set shares the stop character 'Î'.
                case 13:
                    if (this.EncodingMode == 'A')
                    {
                        marker = 'Ë';
                    }
                    else if ((this.EncodingMode == 'B') || (this.EncodingMode == '0'))
                    {
                        marker = 'Ì';
                    }
                    else if (this.EncodingMode == 'C')
                    {
                        marker = 'Í';
                    }
                    this.LeadingDigits = marker.ToString();
                    marker = 'Î';
                    this.TrailingDigits = marker.ToString();
                    break;

                // Telepen leaves its start and stop to ChooseTelepenMode.
                case 17:
                    this.ChooseTelepenMode();
                    break;

                // These types keep the values RenderBitmap reset just before this call.
                case 6:
                case 10:
                case 11:
                case 12:
                    break;

                default:
                    this.LeadingDigits = StringDecoder.Decode("");
                    this.TrailingDigits = StringDecoder.Decode("");
                    break;
            }
        }

        /// <summary>
        /// Runs the encoder for the current type, then wraps its output with the start, check and
        /// stop pieces, and prepares DisplayText. It relies on BuildPatterns having run first.
        /// </summary>
        private void BuildEncodedData()
        {
            // The type encoders run only when InputData differs from the decoded marker value.
            // Otherwise EncodedData keeps the value RenderBitmap reset and only the wrapping below
            // applies.
            if (this.InputData != StringDecoder.Decode(""))
            {
                switch (this.BarcodeType)
                {
                    case 0:
                        this.EncodeCode39();
                        break;

                    case 1:
                        this.EncodeFullAscii();
                        break;

                    case 9:
                        this.ComputeCode93Checks();
                        break;

                    case 14:
                        this.EncodeCode93Extended();
                        break;

                    case 2:
                        this.EncodeInterleaved2Of5();
                        break;

                    case 3:
                        this.ComputeMod11Check();
                        break;

                    case 4:
                        this.ComputeMod16Check();
                        break;

                    case 5:
                        this.ComputeLuhnCheck();
                        break;

                    case 7:
                        this.ComputeUpcCheck();
                        break;

                    case 8:
                        this.CollectDigits();
                        break;

                    case 15:
                    case 16:
                        this.ComputeModulo10Check();
                        break;

                    case 13:
                        this.EncodeCode128();
                        break;

                    case 10:
                        this.ParseEan13();
                        break;

                    case 11:
                        this.ParseEan8();
                        break;

                    case 12:
                        this.ParseUpcE();
                        break;

                    case 6:
                        this.ParseUpcA();
                        break;

                    case 17:
                        this.EncodeTelepen();
                        break;
                }
            }
            // Every type except 17 is laid out as leading + data + check + trailing. Telepen gets
            // only data + check here.
            if (this.BarcodeType != 17)
            {
                this.EncodedData = this.LeadingDigits + this.EncodedData + this.CheckCharacter + this.TrailingDigits;
            }
            else
            {
                this.EncodedData = this.EncodedData + this.CheckCharacter;
            }
            // When text is shown, the check character is appended to the caption unless the type
            // is 13. When text is not shown, the caption is cleared.
            if (this.showText && (this.EncodedData != StringDecoder.Decode("")))
            {
                if (this.checkCharText && (this.BarcodeType != 13))
                {
                    if (this.DisplayText != null)
                    {
                        this.DisplayText.Append(this.CheckCharacter);
                    }
                    else
                    {
                        this.DisplayText = new StringBuilder(this.CheckCharacter);
                    }
                }
            }
            else
            {
                this.DisplayText = null;
            }
            // DisplayText is never left null, because later code calls ToString on it.
            if (this.DisplayText == null)
            {
                this.DisplayText = new StringBuilder(StringDecoder.Decode(""));
            }
        }

        /// <summary>
        /// Draws the symbol by type, starting at LeftMargin, and then draws the borders. A type
        /// with no branch here gets only borders.
        /// </summary>
        private void DrawSymbol(Graphics g)
        {
            // CurrentX is reset on every call; RenderBitmap calls this twice and reads CurrentX
            // after the probe pass.
            this.CurrentX = this.LeftMargin;
            if (this.BarcodeType == 0)
            {
                this.DrawCode39(g);
            }
            else if (this.BarcodeType == 13)
            {
                this.DrawCode128(g);
            }
            else if (this.BarcodeType == 2)
            {
                this.DrawInterleaved2Of5(g);
            }
            else if (this.BarcodeType == 1)
            {
                this.DrawCode39Extended(g);
            }
            else if (this.BarcodeType == 9)
            {
                this.DrawCode93(g);
            }
            else if (this.BarcodeType == 14)
            {
                this.DrawCode93Extended(g);
            }
            else if (this.BarcodeType == 3)
            {
                this.DrawCode11(g);
            }
            else if (this.BarcodeType == 4)
            {
                this.DrawCodabar(g);
            }
            else if (this.BarcodeType == 7)
            {
                this.DrawStandard2Of5(g);
            }
            else if (this.BarcodeType == 5)
            {
                this.DrawMsi(g);
            }
            else if (this.BarcodeType == 8)
            {
                this.DrawMatrix2Of5(g);
            }
            else if (this.BarcodeType == 16)
            {
                this.DrawPlanet(g);
            }
            else if (this.BarcodeType == 15)
            {
                this.DrawPostnet(g);
            }
            else if (this.BarcodeType == 6)
            {
                this.DrawUpcABars(g);
            }
            else if (this.BarcodeType == 12)
            {
                this.DrawUpcE(g);
            }
            else if (this.BarcodeType == 11)
            {
                this.DrawEan8(g);
            }
            else if (this.BarcodeType == 10)
            {
                this.DrawEan13(g);
            }
            else if (this.BarcodeType == 17)
            {
                this.DrawTelepen(g);
            }
            this.DrawBorders(g);
        }

        /// <summary>
        /// Converts every stored size into whole pixels using scale, and clamps each result to at
        /// least 1. For example, 0.02 * 37.8 (96 dpi) truncates to 0 and becomes 1.
        /// </summary>
        private void ComputeDimensions(float scale)
        {
            // Casting to int truncates. For example, 0.5 * 118.11 gives 59, not 59.06.
            this.BarHeight = (int) (this.barHeight * scale);
            if (this.BarHeight < 1)
            {
                this.BarHeight = 1;
            }
            this.ModuleWidth = (int) (this.barWidthInches * scale);
            if (this.ModuleWidth < 1)
            {
                this.ModuleWidth = 1;
            }
            // The wide element is the module width times the ratio, truncated; for example, 3 *
            // 2.5 gives 7.
            this.wideElementWidth = (int) (this.ModuleWidth * this.narrowWide);
            this.TopMargin = (int) (this.topMargin * scale);
            if (this.TopMargin < 1)
            {
                this.TopMargin = 1;
            }
            // The top border is added after the clamp, so TopMargin is always at least 1 plus
            // BorderThickness * ModuleWidth.
            this.TopMargin = this.TopMargin + this.BorderThickness * this.ModuleWidth;
            // With a side border, a left margin smaller than 10 modules is raised to 10 modules
            // plus the border; otherwise the border is added to the margin. This updates the
            // stored leftMargin field itself, not only its pixel copy.
            if ((this.leftMargin < 10 * this.barWidthInches) && (this.SideBorderWidth > 0))
            {
                this.leftMargin = 10 * this.barWidthInches + this.SideBorderWidth * this.barWidthInches;
            }
            else
            {
                this.leftMargin = this.leftMargin + this.SideBorderWidth * this.barWidthInches;
            }
            // An odd pixel margin is made even (37 becomes 38) before the clamp to 1.
            this.LeftMargin = (int) (this.leftMargin * scale);
            if (this.LeftMargin % 2 != 0)
            {
                this.LeftMargin++;
            }
            if (this.LeftMargin < 1)
            {
                this.LeftMargin = 1;
            }
            // These three sizes come from the Postnet settings and feed types 15 and 16.
            this.LongBarHeight = (int) (this.postnetTall * scale);
            if (this.LongBarHeight < 1)
            {
                this.LongBarHeight = 1;
            }
            this.extraBarHeight = (int) (this.postnetShort * scale);
            if (this.extraBarHeight < 1)
            {
                this.extraBarHeight = 1;
            }
            this.interCharGap = (int) (this.postnetSpacing * scale);
            if (this.interCharGap < 1)
            {
                this.interCharGap = 1;
            }
            // AddOnGap is the scaled quietZone, with a minimum of 1.
            this.AddOnGap = (int) (this.quietZone * scale);
            if (this.AddOnGap < 1)
            {
                this.AddOnGap = 1;
            }
        }

        /// <summary>
        /// Draws the caption under the bars. Most types get one string centred under the bar span;
        /// types 15 and 16 do the same below LongBarHeight. Types 6, 12, 11 and 10 split the text
        /// into groups placed at cursor positions, and draw any add-on code at the top margin.
        /// </summary>
        private void DrawCaption(Graphics g, string text, GraphicsUnit unit)
        {
            // GroupSpaces changes the text before it is measured, so the measured width matches
            // what is drawn.
            text = this.GroupSpaces(new StringBuilder(text)).ToString();
            SizeF textSize = g.MeasureString(text, this.textFont);
            float x = 0;
            float y = 0;
            PointF[] points = new PointF[]
                {
                    new PointF(x, y)
                };
            // The grid-fit anti-alias hint is applied only at 96 dpi.
            if (this.Resolution == 96)
            {
                g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            }
            // Generic case: x = LeftMargin + (span - textWidth) / 2, where span = CurrentX -
            // LeftMargin. For example, LeftMargin 40, CurrentX 440 and a text width of 100 give x
            // = 190.
            if ((((this.BarcodeType != 6) && (this.BarcodeType != 12)) && ((this.BarcodeType != 11) && (this.BarcodeType != 10))) && ((this.BarcodeType != 15) && (this.BarcodeType != 16)))
            {
                x = this.CurrentX - this.LeftMargin;
                float textWidth = textSize.Width;
                x = (x - textWidth) / 2;
                x = this.LeftMargin + x;
                y = this.TopMargin + this.BarHeight + this.textGap + this.BorderThickness * this.ModuleWidth;
                points[0].X = x;
                points[0].Y = y;
                // Pixel coordinates become points via / Resolution * 72, because the drawing
                // switches PageUnit to Point. For example, 150 pixels at 300 dpi gives 36 points.
                points[0].X = points[0].X / this.Resolution * 72;
                points[0].Y = points[0].Y / this.Resolution * 72;
                g.PageUnit = GraphicsUnit.Point;
                g.DrawString(text, this.textFont, new SolidBrush(this.TextColor), points[0]);
                g.PageUnit = GraphicsUnit.Pixel;
            }
            else if ((this.BarcodeType == 15) || (this.BarcodeType == 16))
            {
                // Postnet/Planet text sits below the tall bars instead of BarHeight, and is
                // centred the same way.
                y = this.TopMargin + this.LongBarHeight + this.textGap + this.BorderThickness * this.ModuleWidth;
                x = this.CurrentX - this.LeftMargin;
                x = (x - textSize.Width) / 2;
                x = x / this.Resolution * 72;
                y = y / this.Resolution * 72;
                g.PageUnit = GraphicsUnit.Point;
                g.DrawString(text, this.textFont, new SolidBrush(this.TextColor), x + this.LeftMargin / this.Resolution * 72, y);
                g.PageUnit = GraphicsUnit.Pixel;
            }
            else if (this.BarcodeType == 6)
            {
                // UPC-A draws in pixel units as groups of 1, 5, 5 and 1 characters. The text must
                // be at least 12 characters long, or Substring throws ArgumentOutOfRangeException.
                StringFormat upcAFormat = StringFormat.GenericTypographic;
                upcAFormat.Alignment = StringAlignment.Center;
                upcAFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
                y = this.TopMargin + this.BarHeight + this.textGap;
                points[0].X = this.cursor.Left();
                points[0].Y = y;
                g.DrawString(text.Substring(0, 1), this.textFont, new SolidBrush(this.TextColor), points[0]);
                float blockWidth = this.cursor.Width() - this.cursor.Top();
                RectangleF block = new RectangleF(this.cursor.Top(), y, blockWidth, this.textFont.GetHeight());
                // The five-digit groups are centred inside rectangles whose spans come from cursor
                // values; the single digits are placed at a point.
                g.DrawString(text.Substring(1, 5), this.textFont, new SolidBrush(this.TextColor), block, upcAFormat);
                blockWidth = this.cursor.Height() - this.cursor.Right();
                block = new RectangleF(this.cursor.Right(), y, blockWidth, this.textFont.GetHeight());
                g.DrawString(text.Substring(6, 5), this.textFont, new SolidBrush(this.TextColor), block, upcAFormat);
                points[0].X = this.cursor.Bottom();
                points[0].Y = y;
                g.DrawString(text.Substring(11, 1), this.textFont, new SolidBrush(this.TextColor), points[0]);
                // The add-on code is drawn at the top margin, starting from cursor.Padding(),
                // whenever a two- or five-digit add-on is flagged.
                if (this.HasTwoDigitAddOn || this.HasFiveDigitAddOn)
                {
                    points[0].X = this.cursor.Padding();
                    points[0].Y = this.TopMargin;
                    g.DrawString(this.AddOnCode, this.textFont, new SolidBrush(this.TextColor), points[0]);
                }
            }
            else if (this.BarcodeType == 12)
            {
                // UPC-E uses groups of 1, 6 and 1, so the text needs at least 8 characters.
                StringFormat upcEFormat = StringFormat.GenericTypographic;
                upcEFormat.Alignment = StringAlignment.Center;
                upcEFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
                y = this.TopMargin + this.BarHeight + this.textGap;
                points[0].X = this.cursor.Left();
                points[0].Y = y;
                g.DrawString(text.Substring(0, 1), this.textFont, new SolidBrush(this.TextColor), points[0]);
                float middleWidth = this.cursor.Width() - this.cursor.Top();
                RectangleF middle = new RectangleF(this.cursor.Top(), y, middleWidth, this.textFont.GetHeight());
                g.DrawString(text.Substring(1, 6), this.textFont, new SolidBrush(this.TextColor), middle, upcEFormat);
                points[0].X = this.cursor.Right();
                points[0].Y = y;
                g.DrawString(text.Substring(7, 1), this.textFont, new SolidBrush(this.TextColor), points[0]);
                if (this.HasTwoDigitAddOn || this.HasFiveDigitAddOn)
                {
                    points[0].X = this.cursor.Padding();
                    points[0].Y = this.TopMargin;
                    g.DrawString(this.AddOnCode, this.textFont, new SolidBrush(this.TextColor), points[0]);
                }
            }
            else if (this.BarcodeType == 11)
            {
                // EAN-8 draws two four-character groups in point units, each centred in a box as
                // wide as its own measured text. The text needs at least 8 characters.
                y = this.TopMargin + this.BarHeight + this.textGap;
                g.PageUnit = GraphicsUnit.Point;
                points[0].X = this.cursor.Left();
                points[0].Y = y;
                points[0].X = points[0].X / this.Resolution * 72;
                points[0].Y = points[0].Y / this.Resolution * 72;
                StringFormat ean8Format = StringFormat.GenericTypographic;
                ean8Format.Alignment = StringAlignment.Center;
                ean8Format.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
                RectangleF half = new RectangleF(points[0].X, points[0].Y, g.MeasureString(text.Substring(0, 4), this.textFont).Width, g.MeasureString(text, this.textFont).Height);
                // The digit groups here use BarcodeColor, while the add-on uses TextColor.
                g.DrawString(text.Substring(0, 4), this.textFont, new SolidBrush(this.BarcodeColor), half, ean8Format);
                points[0].X = this.cursor.Top();
                points[0].Y = y;
                points[0].X = points[0].X / this.Resolution * 72;
                points[0].Y = points[0].Y / this.Resolution * 72;
                half = new RectangleF(points[0].X, points[0].Y, g.MeasureString(text.Substring(4, 4), this.textFont).Width, g.MeasureString(text, this.textFont).Height);
                g.DrawString(text.Substring(4, 4), this.textFont, new SolidBrush(this.BarcodeColor), half, ean8Format);
                g.PageUnit = GraphicsUnit.Pixel;
                if (this.HasTwoDigitAddOn || this.HasFiveDigitAddOn)
                {
                    points[0].X = this.cursor.Padding();
                    points[0].Y = this.TopMargin;
                    g.DrawString(this.AddOnCode, this.textFont, new SolidBrush(this.TextColor), points[0]);
                }
            }
            else if (this.BarcodeType == 10)
            {
                // EAN-13 draws groups of 1, 6 and 6 characters in point units, so the text needs
                // at least 13 characters.
                y = this.TopMargin + this.BarHeight + this.textGap;
                RectangleF available = new RectangleF(this.cursor.Top() / this.Resolution * 72, y / this.Resolution * 72, (this.cursor.Width() - this.cursor.Top()) / this.Resolution * 72, g.MeasureString(text, this.textFont).Height);
                RectangleF needed = new RectangleF(this.cursor.Top() / this.Resolution * 72, y / this.Resolution * 72, g.MeasureString(text.Substring(1, 6), this.textFont).Width, g.MeasureString(text, this.textFont).Height);
                // If the six-digit group is wider than the space between its cursor positions, the
                // font is replaced by one 2 points smaller, once only, and no re-check follows.
                if (needed.Width > available.Width)
                {
                    this.textFont = new Font(StringDecoder.Decode("n-\"jq+asb<pfk"), this.textFont.SizeInPoints - 2, GraphicsUnit.Point);
                }
                g.PageUnit = GraphicsUnit.Point;
                points[0].X = this.cursor.Left();
                points[0].Y = y;
                points[0].X = points[0].X / this.Resolution * 72;
                points[0].Y = points[0].Y / this.Resolution * 72;
                g.DrawString(text.Substring(0, 1), this.textFont, new SolidBrush(this.TextColor), points[0]);
                points[0].X = this.cursor.Top();
                points[0].Y = y;
                points[0].X = points[0].X / this.Resolution * 72;
                points[0].Y = points[0].Y / this.Resolution * 72;
                StringFormat ean13Format = StringFormat.GenericTypographic;
                ean13Format.Alignment = StringAlignment.Center;
                ean13Format.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
                available = new RectangleF(points[0].X, points[0].Y, (this.cursor.Width() - this.cursor.Top()) / this.Resolution * 72, g.MeasureString(text, this.textFont).Height);
                g.DrawString(text.Substring(1, 6), this.textFont, new SolidBrush(this.BarcodeColor), available, ean13Format);
                points[0].X = this.cursor.Right();
                points[0].Y = y;
                points[0].X = points[0].X / this.Resolution * 72;
                points[0].Y = points[0].Y / this.Resolution * 72;
                available = new RectangleF(points[0].X, points[0].Y, (this.cursor.Height() - this.cursor.Right()) / this.Resolution * 72, g.MeasureString(text, this.textFont).Height);
                g.DrawString(text.Substring(7, 6), this.textFont, new SolidBrush(this.BarcodeColor), available, ean13Format);
                g.PageUnit = GraphicsUnit.Pixel;
                // The add-on is drawn after PageUnit returns to Pixel, so its position is in
                // pixels.
                if (this.HasTwoDigitAddOn || this.HasFiveDigitAddOn)
                {
                    points[0].X = this.cursor.Padding();
                    points[0].Y = this.TopMargin;
                    g.DrawString(this.AddOnCode, this.textFont, new SolidBrush(this.TextColor), points[0]);
                }
            }
        }
    }
}
