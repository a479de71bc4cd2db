/*
 * Renders one-dimensional barcode patterns onto a System.Drawing.Graphics surface and computes the
 * encoded strings and check characters those patterns are drawn from. The Compute and Encode
 * methods fill EncodedData, DisplayText and CheckCharacter from InputData, each setting some of
 * them. The Draw methods then walk EncodedData, look each symbol up in a width table through
 * IndexOfSymbol, IndexOfChar or IndexOfString, and pass paired bar and width strings to
 * DrawPattern. DrawPattern and DrawGuardBars are the only places that paint, and both advance the
 * shared CurrentX, so each element's position depends on everything drawn before it. The add-on
 * routines shift TopMargin and BarHeight for their own drawing and restore them afterwards.
 */
namespace EvneDor {
    using System;
    using System.Web;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    public partial class MidaDexLinear : System.Web.Services.WebService {

        /// <summary>
        /// Draws the first four EncodedData symbols from LeftTableB and the rest from RightTableB.
        /// The outer guards and the centre guard are drawn extended; the digits are not. One add-on
        /// follows. Two x positions are recorded through cursor so the text can be centred over
        /// each half. textSize is the width of the first four characters and is reused for the
        /// right half. A character missing from a table makes IndexOfSymbol return -1, and the
        /// table access then throws.
        /// </summary>
        private void DrawEan8(System.Drawing.Graphics graphics) {
            string bars = String.Empty;
            string widths = String.Empty;
            int index = 0;
            string[][] table = this.LeftTableB;
            // Measured once here and used for both the left and the right half when centring the
            // text.
            System.Drawing.SizeF textSize = graphics.MeasureString(this.EncodedData.Substring(0, 4), this.textFont);
            bars = StringDecoder.Decode("8-8");
            widths = StringDecoder.Decode("444");
            // The left guard is drawn extended, so it reaches below BarHeight by the extra height
            // DrawPattern adds.
            this.DrawPattern(graphics, bars, widths, true);
            // Passes the x just after the left guard to cursor.Left as the start of the left digit
            // half.
            this.cursor.Left(this.CurrentX);
            for (int position = 0; (position <= (this.EncodedData.Length - 1)); position = (position + 1)) {
                if ((position <= 3)) {
                    table = this.LeftTableB;
                    bars = StringDecoder.Decode("-8-8");
                }
                else {
                    if ((position > 3)) {
                        table = this.RightTableB;
                        bars = StringDecoder.Decode("8-8-");
                    }
                }
                // The character at each position must appear in the chosen table; the width string
                // comes from that row's second column.
                index = this.IndexOfSymbol(table, this.EncodedData.Substring(position, 1));
                widths = table[index][1];
                this.DrawPattern(graphics, bars, widths, false);
                // After the fourth digit, Top receives the x that ends the left half. Left is then
                // moved so the text sits centred in that span. For example, Left 10, Top 60 and a
                // text width of 30 give 10 + ((60 - 10) - 30) / 2 = 20.
                if ((position == 3)) {
                    this.cursor.Top(this.CurrentX);
                    this.cursor.Left((this.cursor.Left() + (((this.cursor.Top() - this.cursor.Left()) 
                                        - textSize.Width) 
                                        / 2F)));
                    // The centre guard is also extended. Afterwards Top is set again to the
                    // current x, so it marks the start of the right half for the centring below.
                    bars = StringDecoder.Decode("-8-8-");
                    widths = StringDecoder.Decode("44444");
                    this.DrawPattern(graphics, bars, widths, true);
                    this.cursor.Top(this.CurrentX);
                }
            }
            // Right gets the x after the last digit. Top is then shifted by the same centring rule
            // over the span from Top to Right, using the left half's text width.
            this.cursor.Right(this.CurrentX);
            this.cursor.Top((this.cursor.Top() + (((this.cursor.Right() - this.cursor.Top()) 
                                - textSize.Width) 
                                / 2F)));
            bars = StringDecoder.Decode("8-8");
            widths = StringDecoder.Decode("444");
            this.DrawPattern(graphics, bars, widths, true);
            // The two-digit add-on wins when both flags are set; the five-digit add-on is drawn
            // only when the two-digit flag is clear.
            if (this.HasTwoDigitAddOn) {
                this.DrawTwoDigitAddOn(graphics);
            }
            else {
                if (this.HasFiveDigitAddOn) {
                    this.DrawFiveDigitAddOn(graphics);
                }
            }
        }
        
        /// <summary>
        /// Chooses a parity string from the last EncodedData character and leaves room for the
        /// first character's text. It then draws an extended start guard, the characters between
        /// the first and the last, and an extended end guard. Each middle character uses the odd or
        /// even left table, as its parity character dictates. The first and last characters only
        /// steer layout and parity and are not drawn as bars here.
        /// </summary>
        private void DrawUpcE(System.Drawing.Graphics graphics) {
            string bars = String.Empty;
            string widths = String.Empty;
            string[] parityTable = this.primaryParityPatterns;
            string[][] table;
            string parity = String.Empty;
            int index = 0;
            // The mode is read here and written back through the property once the parity table
            // has been chosen.
            string savedMode = this.NumberSystem;
            // When the mode reads "EAN-13" in any letter case, a first InputData character equal
            // to one of two decoded values overwrites the numberSystem field. Otherwise the field
            // keeps the value it had.
            if (string.Equals(this.NumberSystem.ToUpper(), "EAN-13")) {
                if (string.Equals(this.InputData.Substring(0, 1), StringDecoder.Decode("j"))) {
                    this.numberSystem = StringDecoder.Decode("j");
                }
                else {
                    if (string.Equals(this.InputData.Substring(0, 1), StringDecoder.Decode("k"))) {
                        this.numberSystem = StringDecoder.Decode("k");
                    }
                }
            }
            // The field selects the secondary parity table when it equals the second decoded
            // value, and the primary table in every other case.
            if (string.Equals(this.numberSystem, StringDecoder.Decode("k"))) {
                parityTable = this.secondaryParityPatterns;
            }
            else {
                parityTable = this.primaryParityPatterns;
            }
            this.NumberSystem = savedMode;
            // The final character must parse as an integer, or Convert.ToInt32 throws
            // FormatException. Its value indexes the parity table, so that table needs an entry
            // for every digit that can appear there.
            index = Convert.ToInt32(this.EncodedData.ToString().Substring((this.EncodedData.Length - 1), 1));
            parity = parityTable[index];
            // Advances CurrentX by the first character's text width plus one module, leaving that
            // space clear before the start guard.
            float textWidth = this.MeasureTextWidth(graphics, this.textFont, this.EncodedData.ToString().Substring(0, 1));
            this.CurrentX = (this.CurrentX + (textWidth + this.ModuleWidth));
            bars = StringDecoder.Decode("8-8");
            widths = StringDecoder.Decode("444");
            this.DrawPattern(graphics, bars, widths, true);
            // Covers positions 1 through Length - 2; for example, eight characters give positions
            // 1 to 6. The character at position p reads parity character p - 1, so parity must be
            // at least Length - 2 characters long.
            for (int position = 1; (position <= (this.EncodedData.Length - 2)); position = (position + 1)) {
                // A parity character equal to the decoded value selects leftOddPatterns; any other
                // character selects leftEvenPatterns.
                if (string.Equals(parity.Substring((position - 1), 1), StringDecoder.Decode("\u0015"))) {
                    table = this.leftOddPatterns;
                }
                else {
                    table = this.leftEvenPatterns;
                }
                // The same character is looked up in whichever table parity chose, so both left
                // tables must list every digit.
                index = this.IndexOfSymbol(table, this.EncodedData.ToString().Substring(position, 1));
                bars = StringDecoder.Decode("-8-8");
                widths = table[index][1];
                this.DrawPattern(graphics, bars, widths, false);
            }
            // The end guard is drawn extended, like the start guard.
            bars = StringDecoder.Decode("-8-8-8");
            widths = StringDecoder.Decode("444444");
            this.DrawPattern(graphics, bars, widths, true);
            if (this.HasTwoDigitAddOn) {
                this.DrawTwoDigitAddOn(graphics);
            }
            else {
                if (this.HasFiveDigitAddOn) {
                    this.DrawFiveDigitAddOn(graphics);
                }
            }
        }
        
        /// <summary>
        /// Draws a two-character add-on after AddOnGap, in a shorter band. TopMargin moves down by
        /// the font height plus textGap and BarHeight shrinks by the font height; both are restored
        /// at the end. AddOnCode's value modulo 4 decides which of its two characters use the even
        /// table, and a separator is drawn between them. Every pattern here, digits included, is
        /// drawn extended.
        /// </summary>
        private void DrawTwoDigitAddOn(System.Drawing.Graphics graphics) {
            this.CurrentX = (this.CurrentX + this.AddOnGap);
            float savedTop = this.TopMargin;
            float savedHeight = this.BarHeight;
            this.TopMargin = (this.TopMargin + (this.textFont.GetHeight() + this.textGap));
            this.BarHeight = (this.BarHeight - this.textFont.GetHeight());
            // AddOnCode must parse as an integer. For example, 13 gives 13 % 4 = 1, while 24 gives
            // 0 and keeps the default parity set just below. Negative values give a remainder of 0
            // or below and also keep the default.
            int value = Convert.ToInt32(this.AddOnCode);
            string parity = StringDecoder.Decode("\u0015\u0015");
            if (((value % 4) == 1)) {
                parity = StringDecoder.Decode("\u0015\u001F");
            }
            if (((value % 4) == 2)) {
                parity = StringDecoder.Decode("\u001F\u0015");
            }
            if (((value % 4) == 3)) {
                parity = StringDecoder.Decode("\u001F\u001F");
            }
            string bars = String.Empty;
            string widths = String.Empty;
            string[][] table = this.leftOddPatterns;
            // The add-on start pattern, drawn extended.
            bars = StringDecoder.Decode("8-8");
            widths = StringDecoder.Decode("kkh");
            this.DrawPattern(graphics, bars, widths, true);
            // Parity character 0 governs the first add-on character: a match with the decoded
            // value selects leftEvenPatterns, otherwise leftOddPatterns.
            if (string.Equals(parity.Substring(0, 1), StringDecoder.Decode("\u001F"))) {
                table = this.leftEvenPatterns;
            }
            else {
                table = this.leftOddPatterns;
            }
            int index = this.IndexOfSymbol(table, this.AddOnCode.Substring(0, 1));
            bars = StringDecoder.Decode("-8-8");
            widths = table[index][1];
            this.DrawPattern(graphics, bars, widths, true);
            // The separator between the two add-on characters.
            bars = StringDecoder.Decode("-8");
            widths = StringDecoder.Decode("kk");
            this.DrawPattern(graphics, bars, widths, true);
            // Parity character 1 picks the table for the second add-on character by the same rule.
            if (string.Equals(parity.Substring(1, 1), StringDecoder.Decode("\u001F"))) {
                table = this.leftEvenPatterns;
            }
            else {
                table = this.leftOddPatterns;
            }
            index = this.IndexOfSymbol(table, this.AddOnCode.Substring(1, 1));
            bars = StringDecoder.Decode("-8-8");
            widths = table[index][1];
            this.DrawPattern(graphics, bars, widths, true);
            // Puts back the values saved on entry, so later drawing uses the main symbol's top and
            // height again.
            this.TopMargin = savedTop;
            this.BarHeight = savedHeight;
        }
        
        /// <summary>
        /// Draws a five-character add-on in the same shifted, shorter band as the two-character
        /// one. A weighted digit sum picks a parity string from checkParityPatterns. Each of the
        /// five characters is then drawn from the odd or even left table, according to its parity
        /// character, with a separator after each of the first four. TopMargin and BarHeight are
        /// restored at the end.
        /// </summary>
        private void DrawFiveDigitAddOn(System.Drawing.Graphics graphics) {
            this.CurrentX = (this.CurrentX + this.AddOnGap);
            float savedTop = this.TopMargin;
            float savedHeight = this.BarHeight;
            this.TopMargin = (this.TopMargin + (this.textFont.GetHeight() + this.textGap));
            this.BarHeight = (this.BarHeight - this.textFont.GetHeight());
            bool odd = true;
            int oddSum = 0;
            int evenSum = 0;
            // Walks AddOnCode from right to left. The rightmost character and every second one to
            // its left go into oddSum, and the rest into evenSum. Every character must parse as an
            // integer for Convert.ToInt32.
            for (int position = (this.AddOnCode.Length - 1); (position >= 0); position = (position - 1)) {
                if (odd) {
                    oddSum = (oddSum + Convert.ToInt32(this.AddOnCode.Substring(position, 1)));
                }
                else {
                    evenSum = (evenSum + Convert.ToInt32(this.AddOnCode.Substring(position, 1)));
                }
                odd = !(odd);
            }
            // Odd positions are weighted by 3 and even ones by 9, and only the last decimal digit
            // of the total is used as the parity index. For "12345", oddSum = 5 + 3 + 1 = 9 and
            // evenSum = 4 + 2 = 6, so 27 + 54 = 81 and entry 1 is used. evenSum is reused to hold
            // this total.
            evenSum = ((oddSum * 3) + (evenSum * 9));
            string checksumText = evenSum.ToString();
            string parity = this.checkParityPatterns[Convert.ToInt32(checksumText.Substring((checksumText.Length - 1)))];
            string bars = String.Empty;
            string widths = String.Empty;
            string[] [] table = this.leftOddPatterns;
            int index = 0;
            bars = StringDecoder.Decode("8-8");
            widths = StringDecoder.Decode("kkh");
            this.DrawPattern(graphics, bars, widths, true);
            // Always draws exactly five characters, so AddOnCode needs at least five, even though
            // the sum above covers its whole length.
            for (int digit = 0; (digit < 5); digit = (digit + 1)) {
                table = this.leftOddPatterns;
                // The table is reset to odd on every pass, so only a matching parity character
                // switches it to even.
                if (string.Equals(parity.Substring(digit, 1), StringDecoder.Decode("\u001F"))) {
                    table = this.leftEvenPatterns;
                }
                bars = StringDecoder.Decode("-8-8");
                index = this.IndexOfSymbol(table, this.AddOnCode.Substring(digit, 1));
                widths = table[index][1];
                this.DrawPattern(graphics, bars, widths, true);
                // The separator goes only between characters, not after the fifth.
                if ((digit < 4)) {
                    this.DrawPattern(graphics, StringDecoder.Decode("-8"), StringDecoder.Decode("kk"), true);
                }
            }
            this.TopMargin = savedTop;
            this.BarHeight = savedHeight;
        }
        
        /// <summary>
        /// Scans every row and compares symbol with the row's first column using String.CompareTo,
        /// which follows the current culture's comparison rules. The last matching row wins, and -1
        /// means no match. Drawing callers index tables directly with the result. In the checksum
        /// routines, a missing symbol adds -1 (times its weight) to the sum.
        /// </summary>
        private int IndexOfSymbol(string[][] table, string symbol) {
            int result = -1;
            for (int index = 0; (index < table.Length); index = (index + 1)) {
                if ((symbol.CompareTo(table[index][0]) == 0)) {
                    result = index;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Uses the same last-match, -1-if-absent rule over a flat table. Each entry is passed
        /// through Convert.ToChar, which throws unless the string is exactly one character long, so
        /// every entry of any table passed here must be a single character.
        /// </summary>
        private int IndexOfChar(string[] table, char symbol) {
            int result = -1;
            for (int index = 0; (index < table.Length); index = (index + 1)) {
                if ((symbol == Convert.ToChar(table[index][0]))) {
                    result = index;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Exact-match scan over a flat table with culture-aware CompareTo. The last match wins,
        /// and -1 means not found. Callers use it for multi-character entries such as digit pairs.
        /// </summary>
        private int IndexOfString(string[] table, string symbol) {
            int result = -1;
            for (int index = 0; (index < table.Length); index = (index + 1)) {
                if ((symbol.CompareTo(table[index]) == 0)) {
                    result = index;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Draws a start pattern whose widths come from LeadingDigits, then a one-module gap. It
        /// then draws one pattern per EncodedData character and an end pattern whose widths come
        /// from TrailingDigits. Each character's widths are asciiPatterns[code]. A bars string of
        /// the same length is built for each character, so DrawPattern reads every width element.
        /// </summary>
        private void DrawTelepen(System.Drawing.Graphics graphics) {
            string bars = String.Empty;
            string widths = String.Empty;
            string[] patterns = this.asciiPatterns;
            this.DrawPattern(graphics, StringDecoder.Decode("8-8-8-8-8-8-"), this.LeadingDigits, false);
            // One module of clear space follows the start pattern, and one follows each drawn
            // character.
            this.CurrentX = (this.CurrentX + this.ModuleWidth);
            char[] characters = this.EncodedData.ToCharArray();
            for (int position = 0; (position <= (this.EncodedData.Length - 1)); position = (position + 1)) {
                int code = characters[position];
                // Characters with codes above 127 are skipped without drawing anything or leaving
                // a gap. A char is never negative, so the lower bound always holds.
                if (((code >= 0) 
                            && (code <= 127))) {
                    widths = patterns[code];
                    bars = StringDecoder.Decode("8");
                    bool space = true;
                    // Starts from one marker and appends one more for each remaining width
                    // element, alternating between two decoded values. This makes bars exactly as
                    // long as widths; a single-element width string keeps just the first marker.
                    for (int element = 2; (element <= widths.Length); element = (element + 1)) {
                        if (space) {
                            bars = (bars + StringDecoder.Decode("-"));
                            space = false;
                        }
                        else {
                            bars = (bars + StringDecoder.Decode("8"));
                            space = true;
                        }
                    }
                    this.DrawPattern(graphics, bars, widths, false);
                    this.CurrentX = (this.CurrentX + this.ModuleWidth);
                }
            }
            this.DrawPattern(graphics, StringDecoder.Decode("8-8-8-8-8-8"), this.TrailingDigits, false);
        }
        
        /// <summary>
        /// Draws each EncodedData character with its width string from Code39Table under one fixed
        /// bars string, followed by a one-module gap. Characters are drawn in order exactly as they
        /// appear, and each must be present in the table.
        /// </summary>
        private void DrawCode39(System.Drawing.Graphics graphics) {
            string bars = StringDecoder.Decode("8-8-8-8-8");
            string widths = String.Empty;
            string[][] table = this.Code39Table;
            for (int position = 0; (position <= (this.EncodedData.Length - 1)); position = (position + 1)) {
                int index = 0;
                // Finds the character's row; an absent character yields -1, and indexing with it
                // throws.
                index = this.IndexOfSymbol(table, this.EncodedData.Substring(position, 1));
                widths = table[index][1];
                this.DrawPattern(graphics, bars, widths, false);
                this.CurrentX = (this.CurrentX + this.ModuleWidth);
            }
        }
        
        /// <summary>
        /// Picks CodeSetA or CodeSetC from EncodingMode, and CodeSetB for any other mode. Each
        /// EncodedData character is drawn with widths from codeValues at the index found in that
        /// set. Four characters, U+00CB to U+00CE, skip the table widths and use fixed decoded
        /// width strings.
        /// </summary>
        private void DrawCode128(System.Drawing.Graphics graphics) {
            string bars = StringDecoder.Decode("8-8-8-");
            string widths = String.Empty;
            string[] codeSet = this.CodeSetB;
            string[] values = this.codeValues;
            if ((this.EncodingMode == 'A')) {
                codeSet = this.CodeSetA;
            }
            else {
                if ((this.EncodingMode == 'C')) {
                    codeSet = this.CodeSetC;
                }
                else {
                    codeSet = this.CodeSetB;
                }
            }
            // The character array is read by position, and mode C moves position forward inside
            // the loop when it consumes pairs.
            char[] characters = this.EncodedData.ToCharArray();
            for (int position = 0; (position <= (this.EncodedData.Length - 1)); position = (position + 1)) {
                int index = 0;
                bars = StringDecoder.Decode("8-8-8-");
                // In modes A and C, the second-to-last character is always looked up in CodeSetB,
                // and the mode's own set is restored straight after.
                if (((this.EncodingMode == 'A') 
                            && (position == (this.EncodedData.Length - 2)))) {
                    codeSet = this.CodeSetB;
                    index = this.IndexOfChar(codeSet, characters[position]);
                    codeSet = this.CodeSetA;
                }
                else {
                    if (((this.EncodingMode == 'C') 
                                && (position == (this.EncodedData.Length - 2)))) {
                        codeSet = this.CodeSetB;
                        index = this.IndexOfChar(codeSet, characters[position]);
                        codeSet = this.CodeSetC;
                    }
                    else {
                        // Other mode C characters, except U+00CD and U+00CE, are read as
                        // two-character pairs and matched whole in CodeSetC, and position moves
                        // past the second character. For example, "1234" gives lookups for "12"
                        // and "34".
                        if (((this.EncodingMode == 'C') 
                                    && (characters[position] != '\u00cd' 
                                    && (characters[position] != '\u00ce')))) {
                            index = this.IndexOfString(codeSet, this.EncodedData.Substring(position, 2));
                            position = (position + 1);
                        }
                        else {
                            // Modes A and B, and the two excluded characters in mode C, use a
                            // single-character lookup.
                            index = this.IndexOfChar(codeSet, characters[position]);
                        }
                    }
                }
                // This reads characters[position] after any pair advance, so in mode C it tests
                // the pair's second character. For the four special characters, the index found
                // above is not used.
                if ((characters[position] == '\u00cb')) {
                    bars = StringDecoder.Decode("8-8-8-");
                    widths = StringDecoder.Decode("hkknkh");
                }
                else {
                    if ((characters[position] == '\u00cc')) {
                        bars = StringDecoder.Decode("8-8-8-");
                        widths = StringDecoder.Decode("hkkhkn");
                    }
                    else {
                        if ((characters[position] == '\u00cd')) {
                            bars = StringDecoder.Decode("8-8-8-");
                            widths = StringDecoder.Decode("hkkhih");
                        }
                        else {
                            if ((characters[position] == '\u00ce')) {
                                bars = StringDecoder.Decode("8-8-8-8");
                                widths = StringDecoder.Decode("hiikkkh");
                            }
                            else {
                                // Every other character draws codeValues at the index from the
                                // chosen set, so each code set and codeValues must share the same
                                // row order.
                                widths = values[index];
                            }
                        }
                    }
                }
                this.DrawPattern(graphics, bars, widths, false);
            }
        }
        
        /// <summary>
        /// Treats the first and last EncodedData characters as frame positions, drawing fixed start
        /// and stop patterns without reading them. The characters in between are drawn in pairs:
        /// the first character's five widths go to the bars and the second's to the spaces,
        /// alternating bar and space. With "x1234y", pairs (1,2) and (3,4) are drawn between the
        /// start and stop patterns.
        /// </summary>
        private void DrawInterleaved2Of5(System.Drawing.Graphics graphics) {
            string bars = String.Empty;
            string widths = String.Empty;
            string[][] table = this.twoOfFivePatterns;
            for (int position = 0; (position <= (this.EncodedData.Length - 1)); position = (position + 1)) {
                if ((position == 0)) {
                    bars = StringDecoder.Decode("8-8-");
                    widths = StringDecoder.Decode("4444");
                    this.DrawPattern(graphics, bars, widths, false);
                }
                else {
                    // Reached when the pair loop lands exactly on the last index, which needs an
                    // even number of characters between the frame positions.
                    if ((position == (this.EncodedData.Length - 1))) {
                        bars = StringDecoder.Decode("8-8");
                        widths = StringDecoder.Decode("-44");
                        this.DrawPattern(graphics, bars, widths, false);
                    }
                    else {
                        string barWidths = String.Empty;
                        string spaceWidths = String.Empty;
                        int barIndex = 0;
                        int spaceIndex = 0;
                        barWidths = this.EncodedData.Substring(position, 1);
                        spaceWidths = this.EncodedData.Substring((position + 1), 1);
                        // Each character of the pair must appear in twoOfFivePatterns, or the -1
                        // index throws on the next lines.
                        barIndex = this.IndexOfSymbol(table, this.EncodedData.Substring(position, 1));
                        spaceIndex = this.IndexOfSymbol(table, this.EncodedData.Substring((position + 1), 1));
                        barWidths = table[barIndex][1];
                        spaceWidths = table[spaceIndex][1];
                        // Exactly five elements per digit are drawn, so each width string in the
                        // table needs at least five characters.
                        for (int element = 0; (element < 5); element = (element + 1)) {
                            bars = StringDecoder.Decode("8");
                            this.DrawPattern(graphics, bars, barWidths.Substring(element, 1), false);
                            bars = StringDecoder.Decode("-");
                            this.DrawPattern(graphics, bars, spaceWidths.Substring(element, 1), false);
                        }
                        // Together with the loop increment, skips the second character of the pair
                        // just drawn.
                        position = (position + 1);
                    }
                }
            }
        }
        
        /// <summary>
        /// Draws one element per character of bars, sizing it from the character at the same index
        /// of widths, so widths must be at least as long as bars. Width markers map to ModuleWidth,
        /// wideElementWidth, or two, three or four times ModuleWidth. An unrecognised marker gives
        /// width 0, and that element takes no space. Elements whose bars character matches the fill
        /// marker are painted at CurrentX and TopMargin, but only when drawBars is set. All other
        /// elements are gaps, widened by AddOnSpacingFactor. CurrentX always advances.
        /// </summary>
        private void DrawPattern(System.Drawing.Graphics graphics, string bars, string widths, bool extended) {
            for (int position = 0; (position < bars.Length); position = (position + 1)) {
                float width = 0;
                float height = 0;
                if (string.Equals(widths.Substring(position, 1), StringDecoder.Decode("4"))) {
                    width = this.ModuleWidth;
                }
                if (string.Equals(widths.Substring(position, 1), StringDecoder.Decode("-"))) {
                    width = this.wideElementWidth;
                }
                if (string.Equals(widths.Substring(position, 1), StringDecoder.Decode("k"))) {
                    width = this.ModuleWidth;
                }
                if (string.Equals(widths.Substring(position, 1), StringDecoder.Decode("h"))) {
                    width = (this.ModuleWidth * 2);
                }
                if (string.Equals(widths.Substring(position, 1), StringDecoder.Decode("i"))) {
                    width = (this.ModuleWidth * 3);
                }
                if (string.Equals(widths.Substring(position, 1), StringDecoder.Decode("n"))) {
                    width = (this.ModuleWidth * 4);
                }
                // Extended elements are taller than BarHeight by textGap plus 40% of the font
                // height scaled by Resolution / 72. For example, font height 18 and Resolution 96
                // give 18 / 72 * 96 = 24, times 0.4 = 9.6, so BarHeight 50 and textGap 2 give
                // 61.6.
                if (extended) {
                    height = this.textFont.GetHeight();
                    height = ((height / 72) 
                                * this.Resolution);
                    height = (height * 0.4F);
                    height = ((height + this.BarHeight) 
                                + this.textGap);
                }
                else {
                    height = this.BarHeight;
                }
                if (string.Equals(bars.Substring(position, 1), StringDecoder.Decode("8"))) {
                    if (this.drawBars) {
                        // A brush is created and disposed for each painted element.
                        using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(this.barColor)) {
                            graphics.FillRectangle(brush, this.CurrentX, this.TopMargin, width, height);
                        }
                    }
                }
                else {
                    // Gaps grow by AddOnSpacingFactor; for example, a factor of 0.5 turns a 2-unit
                    // gap into 3. Painted elements keep their width.
                    width = (width + (width * this.AddOnSpacingFactor));
                }
                // CurrentX advances even when drawBars is off, so the layout measures the same
                // whether or not anything is painted.
                this.CurrentX = (this.CurrentX + width);
            }
        }
        
        /// <summary>
        /// With charGrouping 0, the same builder is returned unchanged. Otherwise a new builder
        /// holds only characters with codes 32 to 127, with a space after every charGrouping kept
        /// characters. For example, a grouping of 3 turns "ABCDEFG" into "ABC DEF G", while
        /// "ABCDEF" ends with a trailing space.
        /// </summary>
        private System.Text.StringBuilder GroupSpaces(System.Text.StringBuilder text) {
            if ((this.charGrouping == 0)) {
                return text;
            }
            System.Text.StringBuilder grouped = new System.Text.StringBuilder();
            int count = 0;
            for (int position = 0; (position < text.Length); position = (position + 1)) {
                char character = text[position];
                if (((character > 31) 
                            && (character < 128))) {
                    grouped.Append(text[position]);
                    count = (count + 1);
                    if (((count % this.charGrouping) == 0)) {
                        grouped.Append(' ');
                    }
                }
            }
            return grouped;
        }
        
        /// <summary>
        /// For each pattern character, draws a bar one module wide and then advances CurrentX by
        /// ModuleWidth plus interCharGap. One decoded marker draws a full LongBarHeight bar from
        /// TopMargin. Another draws an extraBarHeight bar aligned with the bottom of a long bar.
        /// Any other character reuses the previous element's top and height, which are 0 before the
        /// first match. The addOn branches apply the same rules.
        /// </summary>
        private void DrawGuardBars(System.Drawing.Graphics graphics, string pattern, bool addOn) {
            float height = 0;
            float top = 0;
            for (int position = 0; (position <= (pattern.Length - 1)); position = (position + 1)) {
                if (!addOn) {
                    if (string.Equals(pattern.Substring(position, 1), StringDecoder.Decode("k"))) {
                        top = this.TopMargin;
                        height = this.LongBarHeight;
                    }
                    else {
                        if (string.Equals(pattern.Substring(position, 1), StringDecoder.Decode("j"))) {
                            // Bottom-aligned short bar: TopMargin 10, LongBarHeight 60 and
                            // extraBarHeight 15 give a bar from 55 to 70.
                            top = (this.TopMargin 
                                        + (this.LongBarHeight - this.extraBarHeight));
                            height = this.extraBarHeight;
                        }
                    }
                }
                else {
                    if (addOn) {
                        if (string.Equals(pattern.Substring(position, 1), StringDecoder.Decode("k"))) {
                            top = this.TopMargin;
                            height = this.LongBarHeight;
                        }
                        else {
                            if (string.Equals(pattern.Substring(position, 1), StringDecoder.Decode("j"))) {
                                top = (this.TopMargin 
                                            + (this.LongBarHeight - this.extraBarHeight));
                                height = this.extraBarHeight;
                            }
                        }
                    }
                }
                if (this.drawBars) {
                    using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(this.barColor)) {
                        graphics.FillRectangle(brush, this.CurrentX, top, this.ModuleWidth, height);
                    }
                }
                // The gap is added after every element, including the last one.
                this.CurrentX = (this.CurrentX + this.ModuleWidth);
                this.CurrentX = (this.CurrentX + this.interCharGap);
            }
        }
        
        /// <summary>
        /// Sums the character codes of EncodedData and stores the complement of that sum modulo 127
        /// as a one-character string. For example, codes 65 and 66 sum to 131, and 131 % 127 = 4,
        /// so the check is the character with code 123. A sum divisible by 127, or an empty
        /// EncodedData, gives the character with code 0.
        /// </summary>
        private void ComputeMod127Check() {
            int sum = 0;
            char[] characters = this.EncodedData.ToCharArray();
            for (int position = 0; (position <= (this.EncodedData.Length - 1)); position = (position + 1)) {
                sum = (sum + characters[position]);
            }
            if ((sum != 0)) {
                int remainder = (sum % 127);
                if ((remainder != 0)) {
                    remainder = (127 - remainder);
                }
                this.CheckCharacter = Convert.ToChar(remainder).ToString();
            }
            else {
                this.CheckCharacter = Convert.ToChar(0).ToString();
            }
        }
        
        /// <summary>
        /// Builds DisplayText from the InputData characters in the range ' ' to '~', then fills
        /// EncodedData in one of two ways and ends with ComputeMod127Check. In numeric mode,
        /// characters are taken in pairs and compacted through pairValues. Otherwise a run of at
        /// least four digits at the start or end is compacted, with U+0010 separating the compacted
        /// part from the plain part. The numeric and leading-run branches append to EncodedData;
        /// the trailing-run and fallback branches assign it.
        /// </summary>
        private void EncodeTelepen() {
            char[] characters = this.InputData.ToCharArray();
            // DisplayText is replaced with a new builder on every call.
            this.DisplayText = new System.Text.StringBuilder();
            int index;
            for (index = 0; (index < this.InputData.Length); index = (index + 1)) {
                if (((characters[index] >= ' ') 
                            && (characters[index] <= '~'))) {
                    this.DisplayText.Append(characters[index]);
                }
            }
            characters = null;
            if (this.IsSimpleNumeric) {
                string source = String.Empty;
                source = this.InputData;
                char[] sourceChars = source.ToCharArray();
                int shifts = 0;
                for (int position = 0; (position <= (source.Length - 1)); position = (position + 1)) {
                    // Characters with codes 0 to 16 are copied as they are.
                    if ((sourceChars[position] <= 16)) {
                        this.EncodedData = (this.EncodedData + sourceChars[position].ToString());
                    }
                    else {
                        // A lone last character above code 16 gets U+0010 in front of it.
                        if ((position == (source.Length - 1))) {
                            this.EncodedData = ((this.EncodedData + '\u0010') 
                                        + sourceChars[position].ToString());
                        }
                        else {
                            // A pair whose second character has code 16 or less is written as
                            // U+0010 followed by both characters, and shifts is raised. Once
                            // shifts is above 0, later pairs are copied raw instead of being
                            // compacted.
                            if (((position <= (source.Length - 2)) 
                                        && (sourceChars[(position + 1)] <= 16))) {
                                if ((sourceChars[(position + 1)] <= 16)) {
                                    this.EncodedData = (((this.EncodedData + '\u0010') 
                                                + sourceChars[position].ToString()) 
                                                + sourceChars[(position + 1)].ToString());
                                    shifts = (shifts + 1);
                                    position = (position + 1);
                                }
                                else {
                                    if ((shifts < 1)) {
                                        int pairIndex = this.IndexOfString(this.pairValues, source.Substring(position, 2));
                                        this.EncodedData = (this.EncodedData + ((char)pairIndex).ToString());
                                    }
                                    else {
                                        this.EncodedData = ((this.EncodedData + sourceChars[position]) 
                                                    + sourceChars[(position + 1)]);
                                    }
                                    position = (position + 1);
                                }
                            }
                            else {
                                // While no shift has happened, a pair is replaced by one character
                                // whose code is the pair's index in pairValues; for example, a
                                // pair at index 12 becomes the character with code 12.
                                if ((shifts < 1)) {
                                    int pairIndex = this.IndexOfString(this.pairValues, source.Substring(position, 2));
                                    this.EncodedData = (this.EncodedData + ((char)pairIndex).ToString());
                                }
                                else {
                                    this.EncodedData = ((this.EncodedData + sourceChars[position]) 
                                                + sourceChars[(position + 1)]);
                                }
                                position = (position + 1);
                            }
                        }
                    }
                }
                this.ComputeMod127Check();
            }
            else {
                int leadingDigits = 0;
                int trailingDigits = 0;
                // Counts digits from each end up to the first non-digit. For "12345AB", the
                // leading count is 5 and the trailing count is 0. An all-digit input counts its
                // full length both ways.
                for (int position = 0; (position <= (this.InputData.Length - 1)); position = (position + 1)) {
                    if (!System.Char.IsNumber(this.InputData, position)) {
                        break;
                    }
                    leadingDigits = (leadingDigits + 1);
                }
                for (int position = (this.InputData.Length - 1); (position >= 0); position = (position - 1)) {
                    if (!System.Char.IsNumber(this.InputData, position)) {
                        break;
                    }
                    trailingDigits = (trailingDigits + 1);
                }
                if (((leadingDigits >= 4) 
                            || (trailingDigits >= 4))) {
                    // Leading runs win ties. An odd run drops its last digit into the plain part:
                    // "12345AB" compacts "12" and "34", then appends U+0010 and "5AB".
                    if ((leadingDigits >= trailingDigits)) {
                        string digits = String.Empty;
                        if (((leadingDigits % 2) 
                                    != 0)) {
                            leadingDigits = (leadingDigits - 1);
                        }
                        digits = this.InputData.Substring(0, leadingDigits);
                        for (int position = 0; (position < leadingDigits); position = (position + 2)) {
                            int pairIndex = this.IndexOfString(this.pairValues, digits.Substring(position, 2));
                            this.EncodedData = (this.EncodedData + ((char)pairIndex).ToString());
                        }
                        this.EncodedData = (this.EncodedData + '\u0010');
                        this.EncodedData = (this.EncodedData + this.InputData.Substring(leadingDigits));
                        this.ComputeMod127Check();
                        return ;
                    }
                    // In an odd trailing run, the run's first digit stays plain: "AB12345" keeps
                    // "AB1", appends U+0010, then compacts "23" and "45".
                    if ((trailingDigits > leadingDigits)) {
                        string digits = String.Empty;
                        int start = 0;
                        if (((trailingDigits % 2) 
                                    == 0)) {
                            start = (this.InputData.Length - trailingDigits);
                            digits = this.InputData.Substring(start);
                        }
                        else {
                            start = ((this.InputData.Length - trailingDigits) 
                                        + 1);
                            digits = this.InputData.Substring(start);
                            trailingDigits = (trailingDigits - 1);
                        }
                        this.EncodedData = this.InputData.Substring(0, start);
                        this.EncodedData = (this.EncodedData + '\u0010');
                        for (int position = 0; (position < trailingDigits); position = (position + 2)) {
                            int pairIndex = this.IndexOfString(this.pairValues, digits.Substring(position, 2));
                            this.EncodedData = (this.EncodedData + ((char)pairIndex).ToString());
                        }
                        this.ComputeMod127Check();
                        return ;
                    }
                }
                // Without a run of at least four digits at either end, InputData is used
                // unchanged.
                this.EncodedData = this.InputData;
                this.ComputeMod127Check();
            }
        }
        
        /// <summary>
        /// Appends every numeric character of InputData to EncodedData and DisplayText. When
        /// AddChecksum is set, one check digit is appended to CheckCharacter. From the right, the
        /// digits split into the rightmost-and-alternate group and the rest. The first group, read
        /// as one number, is doubled and its digits are summed; the second group's digits are
        /// summed. The check is the complement of the total to ten: 16 gives 16 % 10 = 6 and check
        /// 4, while 20 gives 0.
        /// </summary>
        private void ComputeLuhnCheck() {
            for (int position = 0; (position <= (this.InputData.Length - 1)); position = (position + 1)) {
                if (System.Char.IsNumber(this.InputData, position)) {
                    this.EncodedData = (this.EncodedData + this.InputData.Substring(position, 1));
                    this.DisplayText.Append(this.InputData.Substring(position, 1));
                }
            }
            // Returns when no numeric character was found, leaving CheckCharacter as it was.
            if (string.Equals(this.EncodedData.ToString(), "")) {
                return ;
            }
            if (this.AddChecksum) {
                string oddDigits = String.Empty;
                string evenDigits = String.Empty;
                double doubled = 0;
                bool even = false;
                double evenSum = 0;
                double total = 0;
                // Prepending rebuilds each group in left-to-right order; for example, "1234" gives
                // "24" and "13".
                for (int position = (this.EncodedData.Length - 1); (position >= 0); position = (position - 1)) {
                    if (!(even)) {
                        oddDigits = (this.EncodedData.ToString().Substring(position, 1) + oddDigits);
                    }
                    else {
                        evenDigits = (this.EncodedData.ToString().Substring(position, 1) + evenDigits);
                    }
                    even = !(even);
                }
                doubled = Convert.ToDouble(oddDigits);
                doubled = (doubled * 2);
                // The doubled value is turned back into text with a decoded format string, and
                // every character of that text must parse as a digit below.
                oddDigits = doubled.ToString(StringDecoder.Decode("\u001Cj"));
                doubled = 0;
                for (int position = 0; (position <= (oddDigits.Length - 1)); position = (position + 1)) {
                    doubled = (doubled + Convert.ToInt32(oddDigits.Substring(position, 1)));
                }
                for (int position = 0; (position <= (evenDigits.Length - 1)); position = (position + 1)) {
                    evenSum = (evenSum + Convert.ToInt32(evenDigits.Substring(position, 1)));
                }
                total = (doubled + evenSum);
                total = (total % 10);
                if ((total != 0)) {
                    total = (10 - total);
                }
                // Appends to CheckCharacter rather than replacing it.
                this.CheckCharacter = (this.CheckCharacter + total.ToString());
            }
        }
        
        /// <summary>
        /// Draws the first and last EncodedData positions as fixed start and stop patterns without
        /// reading those characters. Every character in between is drawn from msiPatterns under one
        /// fixed bars string.
        /// </summary>
        private void DrawMsi(System.Drawing.Graphics graphics) {
            string bars = String.Empty;
            string widths = String.Empty;
            int index = 0;
            for (int position = 0; (position <= (this.EncodedData.Length - 1)); position = (position + 1)) {
                if ((position == 0)) {
                    bars = StringDecoder.Decode("8-");
                    widths = StringDecoder.Decode("-4");
                }
                else {
                    if ((position == (this.EncodedData.Length - 1))) {
                        bars = StringDecoder.Decode("8-8");
                        widths = StringDecoder.Decode("4-4");
                    }
                    else {
                        // Each middle character must appear in msiPatterns, or the -1 index throws
                        // on the next lines.
                        index = this.IndexOfSymbol(this.msiPatterns, this.EncodedData.Substring(position, 1));
                        bars = StringDecoder.Decode("8-8-8-8-");
                        widths = this.msiPatterns[index][1];
                    }
                }
                this.DrawPattern(graphics, bars, widths, false);
            }
        }
        
        /// <summary>
        /// Copies every numeric character of InputData into EncodedData and DisplayText. With
        /// AddChecksum set, CheckCharacter becomes a mod-10 digit; otherwise it is cleared. Each
        /// digit's value is its row index in twoOfFivePatterns. From the right, the last digit and
        /// every second one are weighted 3 and the others 1. For example, weighted-3 values summing
        /// to 10 and others summing to 7 give 37, and 37 % 10 = 7, so the check is 3.
        /// </summary>
        private void ComputeUpcCheck() {
            for (int position = 0; (position <= (this.InputData.Length - 1)); position = (position + 1)) {
                // Char.IsNumber also accepts non-ASCII numeric characters.
                if (System.Char.IsNumber(this.InputData, position)) {
                    this.EncodedData = (this.EncodedData + this.InputData.Substring(position, 1));
                    this.DisplayText.Append(this.InputData, position, 1);
                }
            }
            if (this.AddChecksum) {
                int oddSum = 0;
                int evenSum = 0;
                bool odd = true;
                int checkDigit = 0;
                for (int position = (this.EncodedData.Length - 1); (position >= 0); position = (position - 1)) {
                    if (odd) {
                        oddSum = (oddSum + this.IndexOfSymbol(this.twoOfFivePatterns, this.EncodedData.Substring(position, 1)));
                    }
                    else {
                        evenSum = (evenSum + this.IndexOfSymbol(this.twoOfFivePatterns, this.EncodedData.Substring(position, 1)));
                    }
                    odd = !(odd);
                }
                oddSum = ((oddSum * 3) + evenSum);
                checkDigit = (oddSum % 10);
                if ((checkDigit != 0)) {
                    checkDigit = (10 - checkDigit);
                }
                this.CheckCharacter = checkDigit.ToString();
            }
            else {
                this.CheckCharacter = "";
            }
        }
        
        /// <summary>
        /// Characters equal to two decoded values draw fixed start and stop patterns. Every other
        /// character looks up its width string in twoOfFivePatterns. Each width is drawn as a
        /// single bar followed by a gap whose width marker is the one DrawPattern maps to
        /// wideElementWidth.
        /// </summary>
        private void DrawStandard2Of5(System.Drawing.Graphics graphics) {
            string bars = String.Empty;
            string widths = String.Empty;
            string[][] table = this.twoOfFivePatterns;
            int index = 0;
            for (int position = 0; (position <= (this.EncodedData.Length - 1)); position = (position + 1)) {
                if (string.Equals(this.EncodedData.Substring(position, 1), StringDecoder.Decode("r"))) {
                    bars = StringDecoder.Decode("8-8-8-");
                    widths = StringDecoder.Decode("----4-");
                    this.DrawPattern(graphics, bars, widths, false);
                }
                else {
                    if (string.Equals(this.EncodedData.Substring(position, 1), StringDecoder.Decode("s"))) {
                        bars = StringDecoder.Decode("8-8-8");
                        widths = StringDecoder.Decode("--4--");
                        this.DrawPattern(graphics, bars, widths, false);
                    }
                    else {
                        // The character must appear in twoOfFivePatterns, or the -1 index throws
                        // on the next line.
                        index = this.IndexOfSymbol(table, this.EncodedData.Substring(position, 1));
                        widths = this.twoOfFivePatterns[index][1];
                        for (int element = 0; (element <= (widths.Length - 1)); element = (element + 1)) {
                            this.DrawPattern(graphics, StringDecoder.Decode("8"), widths.Substring(element, 1), false);
                            this.DrawPattern(graphics, StringDecoder.Decode("-"), StringDecoder.Decode("-"), false);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Keeps numeric characters of InputData, plus any equal to six decoded values, in
        /// DisplayText and EncodedData. With AddChecksum set, it sums the row indexes in
        /// mod16Symbols of codabarStart, codabarStop and each kept character. The complement of
        /// that sum modulo 16 picks CheckCharacter from the first column. For example, a sum of 37
        /// gives 37 % 16 = 5 and row 11, and a multiple of 16 gives row 0.
        /// </summary>
        private void ComputeMod16Check() {
            for (int position = 0; (position <= (this.InputData.Length - 1)); position = (position + 1)) {
                if ((System.Char.IsNumber(this.InputData, position) 
                            || (string.Equals(this.InputData.Substring(position, 1), StringDecoder.Decode("w")) 
                            || (string.Equals(this.InputData.Substring(position, 1), StringDecoder.Decode("~")) 
                            || (string.Equals(this.InputData.Substring(position, 1), StringDecoder.Decode("`")) 
                            || (string.Equals(this.InputData.Substring(position, 1), StringDecoder.Decode("u")) 
                            || (string.Equals(this.InputData.Substring(position, 1), StringDecoder.Decode("t")) 
                            || string.Equals(this.InputData.Substring(position, 1), StringDecoder.Decode("q"))))))))) {
                    this.DisplayText.Append(this.InputData, position, 1);
                    this.EncodedData = (this.EncodedData + this.InputData.Substring(position, 1));
                }
            }
            if (this.AddChecksum) {
                int sum = 0;
                // The start and stop characters are counted in the sum even though they are not
                // part of EncodedData.
                sum = (sum + this.IndexOfSymbol(this.mod16Symbols, this.codabarStart.ToString()));
                sum = (sum + this.IndexOfSymbol(this.mod16Symbols, this.codabarStop.ToString()));
                for (int position = 0; (position <= (this.EncodedData.Length - 1)); position = (position + 1)) {
                    sum = (sum + this.IndexOfSymbol(this.mod16Symbols, this.EncodedData.Substring(position, 1)));
                }
                sum = (sum % 16);
                if ((sum != 0)) {
                    sum = (16 - sum);
                }
                this.CheckCharacter = this.mod16Symbols[sum][0];
            }
            else {
                this.CheckCharacter = String.Empty;
            }
        }
        
        /// <summary>
        /// Draws each EncodedData character from mod16Symbols under a fixed bars string. Every
        /// character except the last gets one extra width marker appended, the one DrawPattern
        /// sizes as ModuleWidth. The last character uses a different bars string and its table
        /// widths alone.
        /// </summary>
        private void DrawCodabar(System.Drawing.Graphics graphics) {
            string bars = StringDecoder.Decode("8-8-8-8-");
            string widths = String.Empty;
            string[][] table = this.mod16Symbols;
            int index = 0;
            for (int position = 0; (position <= (this.EncodedData.Length - 1)); position = (position + 1)) {
                // Every character, including any start and stop symbols, must appear in
                // mod16Symbols.
                index = this.IndexOfSymbol(table, this.EncodedData.Substring(position, 1));
                if ((position < (this.EncodedData.Length - 1))) {
                    widths = (table[index][1] + StringDecoder.Decode("4"));
                }
                else {
                    bars = StringDecoder.Decode("8-8-8-8");
                    widths = table[index][1];
                }
                this.DrawPattern(graphics, bars, widths, false);
            }
        }
        
        /// <summary>
        /// Keeps numeric characters and one decoded extra character. An empty result sets
        /// DisplayText to null, clears CheckCharacter and returns. With AddChecksum set, each
        /// character's row index in mod11Symbols is weighted from the right by 1, 2, up to 10, then
        /// 1 again. The sum modulo 11 picks the first check character; for example, values 1, 2, 3
        /// from the left give 3*1 + 2*2 + 1*3 = 10, so row 10 is used.
        /// </summary>
        private void ComputeMod11Check() {
            for (int position = 0; (position <= (this.InputData.Length - 1)); position = (position + 1)) {
                if ((System.Char.IsNumber(this.InputData, position) 
                            || string.Equals(this.InputData.Substring(position, 1), StringDecoder.Decode("w")))) {
                    this.DisplayText.Append(this.InputData, position, 1);
                    this.EncodedData = (this.EncodedData + this.InputData.Substring(position, 1));
                }
            }
            if (string.Equals(this.EncodedData, "")) {
                this.DisplayText = null;
                this.CheckCharacter = "";
                return ;
            }
            if (this.AddChecksum) {
                int weight = 1;
                int sum = 0;
                weight = 1;
                for (int position = (this.EncodedData.Length - 1); (position >= 0); position = (position - 1)) {
                    sum = (sum + (this.IndexOfSymbol(this.mod11Symbols, this.EncodedData.Substring(position, 1)) * weight));
                    weight = (weight + 1);
                    if ((weight == 11)) {
                        weight = 1;
                    }
                }
                sum = (sum % 11);
                this.CheckCharacter = this.mod11Symbols[sum][0];
                // With more than ten characters, a second check character is appended. Its sum
                // starts from the first remainder rather than from zero and uses weights 2 to 9,
                // wrapping back to 1 after 9.
                if ((this.EncodedData.Length > 10)) {
                    weight = 2;
                    for (int position = (this.EncodedData.Length - 1); (position >= 0); position = (position - 1)) {
                        sum = (sum + (this.IndexOfSymbol(this.mod11Symbols, this.EncodedData.Substring(position, 1)) * weight));
                        weight = (weight + 1);
                        if ((weight == 10)) {
                            weight = 1;
                        }
                    }
                    sum = (sum % 11);
                    this.CheckCharacter = (this.CheckCharacter + this.mod11Symbols[sum][0]);
                }
            }
            else {
                this.CheckCharacter = "";
            }
        }
        
        /// <summary>
        /// Two decoded start/stop characters both draw the same fixed pattern. Other characters use
        /// their mod11Symbols widths plus one appended marker that DrawPattern sizes as
        /// ModuleWidth.
        /// </summary>
        private void DrawCode11(System.Drawing.Graphics graphics) {
            string bars = String.Empty;
            string widths = String.Empty;
            string[][] table = this.mod11Symbols;
            int index = 0;
            for (int position = 0; (position <= (this.EncodedData.Length - 1)); position = (position + 1)) {
                if (string.Equals(this.EncodedData.Substring(position, 1), StringDecoder.Decode("r"))) {
                    bars = StringDecoder.Decode("8-8-8-");
                    widths = StringDecoder.Decode("44--44");
                }
                else {
                    if (string.Equals(this.EncodedData.Substring(position, 1), StringDecoder.Decode("s"))) {
                        bars = StringDecoder.Decode("8-8-8-");
                        widths = StringDecoder.Decode("44--44");
                    }
                    else {
                        bars = StringDecoder.Decode("8-8-8-");
                        // The character must appear in mod11Symbols, or the -1 index throws on the
                        // next line.
                        index = this.IndexOfSymbol(table, this.EncodedData.Substring(position, 1));
                        widths = (table[index][1] + StringDecoder.Decode("4"));
                    }
                }
                this.DrawPattern(graphics, bars, widths, false);
            }
        }
        
        /// <summary>
        /// Filters InputData into EncodedData and DisplayText. Characters above code 126 are
        /// dropped, and upper-case letters and digits pass through. Lower-case letters are
        /// upper-cased, and six decoded values pass through. A decoded prefix followed by one of
        /// four decoded values is kept as a two-character pair, while DisplayText gets a single
        /// substitute character for it. Anything else is dropped. Two weighted mod-47 check
        /// characters are then appended to CheckCharacter.
        /// </summary>
        private void ComputeCode93Checks() {
            for (int position = 0; (position <= (this.InputData.Length - 1)); position = (position + 1)) {
                int code = this.InputData.Substring(position, 1).ToCharArray()[0];
                if ((code <= 126)) {
                    if (System.Char.IsUpper(this.InputData, position)) {
                        this.EncodedData = (this.EncodedData + this.InputData.Substring(position, 1));
                        this.DisplayText.Append(this.InputData.Substring(position, 1));
                    }
                    else {
                        if (System.Char.IsLower(this.InputData, position)) {
                            this.DisplayText.Append(this.InputData.Substring(position, 1).ToUpper());
                            this.EncodedData = (this.EncodedData 
                                        + this.InputData.Substring(position, 1).ToUpper());
                        }
                        else {
                            if (System.Char.IsNumber(this.InputData, position)) {
                                this.DisplayText.Append(this.InputData.Substring(position, 1));
                                this.EncodedData = (this.EncodedData + this.InputData.Substring(position, 1));
                            }
                            else {
                                if ((string.Equals(this.InputData.Substring(position, 1), StringDecoder.Decode("w")) 
                                            || (string.Equals(this.InputData.Substring(position, 1), StringDecoder.Decode("t")) 
                                            || (string.Equals(this.InputData.Substring(position, 1), StringDecoder.Decode("u")) 
                                            || (string.Equals(this.InputData.Substring(position, 1), StringDecoder.Decode("q")) 
                                            || (string.Equals(this.InputData.Substring(position, 1), StringDecoder.Decode("\u007F")) 
                                            || string.Equals(this.InputData.Substring(position, 1), StringDecoder.Decode("z")))))))) {
                                    this.DisplayText.Append(this.InputData.Substring(position, 1));
                                    this.EncodedData = (this.EncodedData + this.InputData.Substring(position, 1));
                                }
                                else {
                                    // A prefix in the final position is dropped, because a pair
                                    // needs a following character.
                                    if (((position < (this.InputData.Length - 1)) 
                                                && string.Equals(this.InputData.Substring(position, 1), StringDecoder.Decode("\u0005")))) {
                                        if ((((string.Equals(this.InputData.Substring((position + 1), 1), StringDecoder.Decode("k")) 
                                                    || string.Equals(this.InputData.Substring((position + 1), 1), StringDecoder.Decode("h"))) 
                                                    || string.Equals(this.InputData.Substring((position + 1), 1), StringDecoder.Decode("i"))) 
                                                    || string.Equals(this.InputData.Substring((position + 1), 1), StringDecoder.Decode("n")))) {
                                            string pair = this.InputData.Substring(position, 2);
                                            if (string.Equals(pair, StringDecoder.Decode("\u0005k"))) {
                                                this.DisplayText.Append(StringDecoder.Decode("{"));
                                            }
                                            else {
                                                if (string.Equals(pair, StringDecoder.Decode("\u0005h"))) {
                                                    this.DisplayText.Append(StringDecoder.Decode("y"));
                                                }
                                                else {
                                                    if (string.Equals(pair, StringDecoder.Decode("\u0005i"))) {
                                                        this.DisplayText.Append(StringDecoder.Decode("~"));
                                                    }
                                                    else {
                                                        if (string.Equals(pair, StringDecoder.Decode("\u0005n"))) {
                                                            this.DisplayText.Append(StringDecoder.Decode("|"));
                                                        }
                                                    }
                                                }
                                            }
                                            this.EncodedData = (this.EncodedData + pair);
                                            // Skips the pair's second character so it is not
                                            // filtered again on its own.
                                            position = (position + 1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // First check: row indexes in CodeTable, weighted from the right 1 to 20 and then back
            // to 1, summed modulo 47. Second check: the first check weighted 1, then the data from
            // the right starting at weight 2, wrapping to 1 after 15. For values 10 then 11, the
            // first sum is 11*1 + 10*2 = 31, and the second is 31*1 + 11*2 + 10*3 = 83, giving 83
            // % 47 = 36.
            if (this.AddChecksum) {
                int weight = 1;
                int sum = 0;
                for (int position = (this.EncodedData.Length - 1); (position >= 0); position = (position - 1)) {
                    // Pairs kept above are summed here one character at a time, each looked up on
                    // its own in CodeTable.
                    sum = (sum + (this.IndexOfSymbol(this.CodeTable, this.EncodedData.ToString().Substring(position, 1)) * weight));
                    weight = (weight + 1);
                    if ((weight == 21)) {
                        weight = 1;
                    }
                }
                sum = (sum % 47);
                this.CheckCharacter = (this.CheckCharacter + this.CodeTable[sum][0]);
                string firstCheck = this.CodeTable[sum][0];
                weight = 1;
                int secondSum = 0;
                secondSum = (this.IndexOfSymbol(this.CodeTable, firstCheck) * weight);
                weight = (weight + 1);
                for (int position = (this.EncodedData.Length - 1); (position >= 0); position = (position - 1)) {
                    string symbol = this.EncodedData.ToString().Substring(position, 1);
                    int value = this.IndexOfSymbol(this.CodeTable, symbol);
                    secondSum = (secondSum + (value * weight));
                    weight = (weight + 1);
                    if ((weight == 16)) {
                        weight = 1;
                    }
                }
                secondSum = (secondSum % 47);
                this.CheckCharacter = (this.CheckCharacter + this.CodeTable[secondSum][0]);
            }
        }
        
        /// <summary>
        /// Draws two decoded start and stop characters with fixed widths. Two-character prefix
        /// pairs are looked up whole in CodeTable and their second character is skipped; every
        /// other character is drawn from CodeTable. After drawing, any prefix pairs still in
        /// DisplayText are replaced with single decoded characters.
        /// </summary>
        private void DrawCode93(System.Drawing.Graphics graphics) {
            string bars = String.Empty;
            string widths = String.Empty;
            string[][] table = this.CodeTable;
            int index = 0;
            for (int position = 0; (position <= (this.EncodedData.Length - 1)); position = (position + 1)) {
                if (string.Equals(this.EncodedData.Substring(position, 1), StringDecoder.Decode("r"))) {
                    bars = StringDecoder.Decode("8-8-8-");
                    widths = StringDecoder.Decode("kkkknk");
                }
                else {
                    if (string.Equals(this.EncodedData.Substring(position, 1), StringDecoder.Decode("s"))) {
                        bars = StringDecoder.Decode("8-8-8-8");
                        widths = StringDecoder.Decode("kkkknkk");
                    }
                    else {
                        if (string.Equals(this.EncodedData.Substring(position, 1), StringDecoder.Decode("\u0005"))) {
                            bars = StringDecoder.Decode("8-8-8-");
                            // The pair's full two characters form the lookup key, so CodeTable
                            // must hold such pairs as symbols.
                            index = this.IndexOfSymbol(table, this.EncodedData.Substring(position, 2));
                            widths = table[index][1];
                            position = (position + 1);
                        }
                        else {
                            bars = StringDecoder.Decode("8-8-8-");
                            index = this.IndexOfSymbol(table, this.EncodedData.Substring(position, 1));
                            widths = table[index][1];
                        }
                    }
                }
                this.DrawPattern(graphics, bars, widths, false);
            }
            // These replacements change DisplayText only after all bars are drawn, and act only on
            // pairs still present in the builder.
            this.DisplayText.Replace(StringDecoder.Decode("\u0005k"), StringDecoder.Decode("~"));
            this.DisplayText.Replace(StringDecoder.Decode("\u0005h"), StringDecoder.Decode("y"));
            this.DisplayText.Replace(StringDecoder.Decode("\u0005i"), StringDecoder.Decode("|"));
            this.DisplayText.Replace(StringDecoder.Decode("\u0005n"), StringDecoder.Decode("\u001A"));
        }
    }
}
