/*
 * Turns InputData into an encoded symbol string (EncodedData), a readable caption (DisplayText)
 * and check characters (CheckCharacter), and draws encoded symbols through DrawPattern, all
 * through shared members of a WebService partial class. The Encode and Collect methods fill those
 * members from InputData, some under AddChecksum, EncodingMode or EnableFunctionCodes. The Draw
 * methods read EncodedData back, so an encoder must run first. The largest path, EncodeCode128 in
 * mode '0', expands tilde escapes through PreprocessInput, chooses a start set, switches sets per
 * character and then derives a modulo-103 check value. Most short literals pass through
 * StringDecoder.Decode before use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Web;
using System.Web.Services;
using System.Text;

namespace EvneDor {
public partial class MidaDexLinear : System.Web.Services.WebService
{
    /// <summary>
    /// Pairs a message string with an integer index behind plain get and set methods; Reset returns
    /// it to index zero and an empty string.
    /// </summary>
    private struct ErrorState
    {
        private string text;
        private int index;

        public string GetText()
        {
            return text;
        }

        public void SetText(string value)
        {
            text = value;
        }

        public int GetIndex()
        {
            return index;
        }

        public void SetIndex(int value)
        {
            index = value;
        }

        public void Reset()
        {
            index = 0;
            text = "";
        }
    }

    /// <summary>
    /// Holds seven float box measures, each read by a parameterless method and written by a
    /// same-named overload taking the value; Reset zeroes all seven.
    /// </summary>
    private struct BarLayout
    {
        private float left;
        private float top;
        private float width;
        private float height;
        private float right;
        private float bottom;
        private float padding;

        public float Left()
        {
            return left;
        }

        public void Left(float value)
        {
            left = value;
        }

        public float Top()
        {
            return top;
        }

        public void Top(float value)
        {
            top = value;
        }

        public float Width()
        {
            return width;
        }

        public void Width(float value)
        {
            width = value;
        }

        public float Height()
        {
            return height;
        }

        public void Height(float value)
        {
            height = value;
        }

        public float Right()
        {
            return right;
        }

        public void Right(float value)
        {
            right = value;
        }

        public float Bottom()
        {
            return bottom;
        }

        public void Bottom(float value)
        {
            bottom = value;
        }

        public float Padding()
        {
            return padding;
        }

        public void Padding(float value)
        {
            padding = value;
        }

        public void Reset()
        {
            left = 0f;
            top = 0f;
            width = 0f;
            height = 0f;
            right = 0f;
            bottom = 0f;
            padding = 0f;
        }
    }

    /// <summary>
    /// Names the three fixed sets, A, B and C, plus an Auto choice.
    /// </summary>
    private enum Code128Set2
    {
        A,
        B,
        C,
        Auto
    }

    private class BarcodeRenderer
    {
    }

    private class ImageSettings2
    {
    }

    /// <summary>
    /// Maps every input character up to code 128 through CharTable into EncodedData and
    /// DisplayText; characters above 128 are left out of both. When AddChecksum is set, two check
    /// symbols are then appended to CheckCharacter, each a weighted sum of CodeTable positions
    /// reduced modulo 47.
    /// </summary>
    private void EncodeCode93Extended()
    {
        char[] charsArray = InputData.ToCharArray();
        int charNum = 0;
        string charToAdd = "";
        for (int i = 0; i <= InputData.Length - 1; i++)
        {
            charNum = charsArray[i];

            // CharTable is indexed by the raw character code, so it must cover codes 0 through
            // 128; space (32) skips the table.
            if ((charNum != 32) && (charNum <= 128))
            {
                charToAdd = CharTable[charNum];
                EncodedData += charToAdd;
                DisplayText.Append(InputData, i, 1);
            }
            else if (charNum <= 128)
            {
                // A space writes the same decoded literal to both outputs rather than its
                // CharTable entry.
                EncodedData += StringDecoder.Decode("z");
                DisplayText.Append(StringDecoder.Decode("z"));
            }
        }

        //Perform checksum    
        if (AddChecksum)
        {
            // The first check pass weights symbols from the right, starting at 1 and wrapping back
            // to 1 when the weight reaches 21, so weights cycle 1 to 20.
            int weightingFactor = 1;
            int checkSumSum = 0;
            int checkSumValue = 0;
            string barCodedValue = "";

            charsArray = InputData.ToCharArray();

            // Unlike the encoding loop, this loop does not single out spaces, so a space scores
            // with its CharTable entry.
            for (int i = InputData.Length - 1; i >= 0; i += -1)
            {

                charNum = charsArray[i];

                if ((charNum <= 128))
                {
                    barCodedValue = CharTable[charNum];

                    // A three-character CharTable entry counts as two CodeTable symbols: the first
                    // two characters score at weight + 1, the last at weight, and the weight then
                    // advances twice, wrapping at each step. Example: at weight 4 the pair scores
                    // at 5, the single at 4, and the next character starts at 6.
                    if (barCodedValue.Length == 3)
                    {
                        //Its a double ascii value..
                        checkSumValue = IndexOfSymbol(CodeTable, barCodedValue.Substring(0, 2));
                        checkSumSum = checkSumSum + (checkSumValue * (weightingFactor + 1));
                        checkSumValue = IndexOfSymbol(CodeTable, barCodedValue.Substring(2, 1));
                        checkSumSum = checkSumSum + (checkSumValue * weightingFactor);
                        weightingFactor = weightingFactor + 1;
                        if (weightingFactor == 21)
                        {
                            weightingFactor = 1;
                        }
                        weightingFactor = weightingFactor + 1;
                        if (weightingFactor == 21)
                        {
                            weightingFactor = 1;
                        }
                    }
                    else
                    {
                        checkSumValue = IndexOfSymbol(CodeTable, barCodedValue);
                        checkSumSum = checkSumSum + (checkSumValue * weightingFactor);
                        weightingFactor = weightingFactor + 1;
                        if (weightingFactor == 21)
                        {
                            weightingFactor = 1;
                        }
                    }
                }
            }

            ///then encode......
            checkSumSum = checkSumSum % 47;
            // The remainder, 0 to 46, selects a CodeTable row whose first column is appended to
            // CheckCharacter; checkSumSum keeps this remainder for the second pass.
            CheckCharacter += CodeTable[checkSumSum][0];

            // The second pass starts its data weights at 2 because the first remainder, still in
            // checkSumSum, already counts at weight 1.
            weightingFactor = 1;

            //add extra
            weightingFactor = weightingFactor + 1;

            // Same walk as the first pass, but the weight wraps to 1 on reaching 16, so it cycles
            // 1 to 15. Example with single-symbol characters at CodeTable positions 10 for 'A' and
            // 11 for 'B': input "AB" gives a first sum of 11*1 + 10*2 = 31, row 31; the second sum
            // is 31 + 11*2 + 10*3 = 83, and 83 % 47 gives row 36.
            for (int i = InputData.Length - 1; i >= 0; i += -1)
            {
                charNum = charsArray[i];
                if ((charNum <= 128))
                {
                    barCodedValue = CharTable[charNum];

                    if (barCodedValue.Length == 3)
                    {
                        //Its a double ascii value..
                        checkSumValue = IndexOfSymbol(CodeTable, barCodedValue.Substring(0, 2));

                        checkSumSum = checkSumSum + (checkSumValue * (weightingFactor + 1));
                        checkSumValue = IndexOfSymbol(CodeTable, barCodedValue.Substring(2, 1));
                        checkSumSum = checkSumSum + (checkSumValue * weightingFactor);

                        weightingFactor = weightingFactor + 1;
                        if (weightingFactor == 16)
                        {
                            weightingFactor = 1;
                        }
                        weightingFactor = weightingFactor + 1;
                        if (weightingFactor == 16)
                        {
                            weightingFactor = 1;
                        }
                    }
                    else
                    {
                        checkSumValue = IndexOfSymbol(CodeTable, barCodedValue);
                        checkSumSum = checkSumSum + (checkSumValue * weightingFactor);
                        weightingFactor = weightingFactor + 1;
                        if (weightingFactor == 16)
                        {
                            weightingFactor = 1;
                        }
                    }
                }
            }


            checkSumSum = checkSumSum % 47;
            CheckCharacter += CodeTable[checkSumSum][0];
        }



    }

    /// <summary>
    /// Draws EncodedData one symbol at a time: each character selects a decoded bar pattern literal
    /// and, for most, a caption read from column 1 of the CodeTable row that IndexOfSymbol finds;
    /// DrawPattern then paints the pair.
    /// </summary>
    private void DrawCode93Extended(Graphics graphicsObject)
    {
        String barCodedValue = "";
        String textString = "";
        string[][] barCode128LookupTableLocal = CodeTable;
        int lookupCharArrayPosition = 0;
        for (int i = 0; i <= EncodedData.Length - 1; i++)
        {
            // Two marker characters draw with an empty caption; four others are looked up under
            // fixed two-character keys instead of under themselves.
            if (EncodedData.ToString().Substring(i, 1) == StringDecoder.Decode("r"))
            {
                barCodedValue = StringDecoder.Decode("8-8-8-");
                textString = "";  
            }
            else if (EncodedData.ToString().Substring(i, 1) == StringDecoder.Decode("s"))
            {
                barCodedValue = StringDecoder.Decode("8-8-8-8");
                textString = "";  
            }
            else if (EncodedData.ToString().Substring(i, 1) == StringDecoder.Decode("{"))
            {
                barCodedValue = StringDecoder.Decode("8-8-8-");
                lookupCharArrayPosition = IndexOfSymbol(barCode128LookupTableLocal, StringDecoder.Decode("\u0005k"));
                textString = barCode128LookupTableLocal[lookupCharArrayPosition][1];		
            }
            else if (EncodedData.ToString().Substring(i, 1) == StringDecoder.Decode("y"))
            {
                barCodedValue = StringDecoder.Decode("8-8-8-");
                lookupCharArrayPosition = IndexOfSymbol(barCode128LookupTableLocal, StringDecoder.Decode("\u0005h"));
                textString = barCode128LookupTableLocal[lookupCharArrayPosition][1];		
            }
            else if (EncodedData.ToString().Substring(i, 1) == StringDecoder.Decode("~"))
            {
                barCodedValue = StringDecoder.Decode("8-8-8-");
                lookupCharArrayPosition = IndexOfSymbol(barCode128LookupTableLocal, StringDecoder.Decode("\u0005i"));
                textString = barCode128LookupTableLocal[lookupCharArrayPosition][1];		
            }
            else if (EncodedData.ToString().Substring(i, 1) == StringDecoder.Decode("\u001A"))
            {
                barCodedValue = StringDecoder.Decode("8-8-8-");
                lookupCharArrayPosition =
                    IndexOfSymbol(barCode128LookupTableLocal, StringDecoder.Decode("\u0005n"));
                textString = barCode128LookupTableLocal[lookupCharArrayPosition][1];		
            }
            else if (EncodedData.ToString().Substring(i, 1) == StringDecoder.Decode("\u0005"))
            {
                // This lead character starts a two-character key, so the lookup takes it with the
                // following character and i advances past that second one; a lead in the final
                // position makes Substring(i, 2) throw.
                barCodedValue = StringDecoder.Decode("8-8-8-");
                lookupCharArrayPosition =
                    IndexOfSymbol(barCode128LookupTableLocal, EncodedData.ToString().Substring(i, 2));
                textString = barCode128LookupTableLocal[lookupCharArrayPosition][1];		
                i += 1;
            }
            else
            {
                // Any other character is looked up as its own single-character key.
                barCodedValue = StringDecoder.Decode("8-8-8-");
                lookupCharArrayPosition =
                    IndexOfSymbol(barCode128LookupTableLocal, EncodedData.ToString().Substring(i, 1));
                textString = barCode128LookupTableLocal[lookupCharArrayPosition][1];		

            }
            this.DrawPattern(graphicsObject, barCodedValue, textString, false);
            // These four rewrites touch only DisplayText, turning two-character decoded sequences
            // into single decoded characters; they run once per drawn symbol rather than once
            // after the loop.
            DisplayText.Replace(StringDecoder.Decode("\u0005k"), StringDecoder.Decode("~"));
            DisplayText.Replace(StringDecoder.Decode("\u0005h"), StringDecoder.Decode("y"));
            DisplayText.Replace(StringDecoder.Decode("\u0005i"), StringDecoder.Decode("|"));
            DisplayText.Replace(StringDecoder.Decode("\u0005n"), StringDecoder.Decode("\u001A"));
        }
    }

    /// <summary>
    /// Keeps only the characters Char.IsNumber accepts, copying each to EncodedData and
    /// DisplayText; no check value is formed, and Unicode numerics other than 0 to 9 also pass the
    /// filter.
    /// </summary>
    private void CollectDigits()
    {
        for (int i = 0; i <= InputData.Length - 1; i++)
        {
            if (Char.IsNumber(InputData, i))
            {
                //get rid of spaces
                EncodedData += InputData.Substring(i, 1);
                DisplayText.Append(InputData, i, 1);
            } 
        }
    }

    /// <summary>
    /// Draws EncodedData with a decoded bar pattern per position; index 0 and the last index draw a
    /// fixed caption and are never looked up, while each position between draws its
    /// twoOfFivePatterns caption plus a decoded suffix.
    /// </summary>
    private void DrawMatrix2Of5(Graphics graphicsObject)
    {
        String barCodedValue = "";
        String textString = "";
        string[][] barCodeGenericLookupTableLocal = twoOfFivePatterns;
        int lookupCharArrayPosition = 0;
        for (int i = 0; i <= EncodedData.Length - 1; i++)
        {
            // With a one-character EncodedData only this branch runs, so nothing is looked up.
            if (i == 0)
            {
                barCodedValue = StringDecoder.Decode("8-8-8-");
                textString = StringDecoder.Decode("-44444");
            }
            else if (i == EncodedData.Length - 1)
            {
                barCodedValue = StringDecoder.Decode("8-8-8-");
                textString = StringDecoder.Decode("-44444");
            }
            else
            {
                // IndexOfSymbol matches the single character against twoOfFivePatterns, and column
                // 1 of that row supplies the caption.
                barCodedValue = StringDecoder.Decode("8-8-8-");
                lookupCharArrayPosition = IndexOfSymbol(barCodeGenericLookupTableLocal, EncodedData.Substring(i, 1));
                textString = barCodeGenericLookupTableLocal[lookupCharArrayPosition][1] + StringDecoder.Decode("4");
            }
            this.DrawPattern(graphicsObject, barCodedValue, textString, false);

        }

    }

    /// <summary>
    /// Collects digits, pads the front so the digit count plus any check digit is even, then, when
    /// AddChecksum is set, stores a weighted modulo-10 check digit in CheckCharacter, or clears it
    /// otherwise.
    /// </summary>
    private void EncodeInterleaved2Of5()
    {
        // Same filter as CollectDigits, done inline so the padding and checksum below see only the
        // kept digits.
        for (int i = 0; i <= InputData.Length - 1; i++)
        {
            if (Char.IsNumber(InputData, i))
            {
                //get rid of spaces
                EncodedData += InputData.Substring(i, 1);
                DisplayText.Append(InputData, i, 1);
            }
        }
        // With a checksum, an even digit count is padded to odd so the appended check digit makes
        // it even again; without one, only an odd count is padded. Example: "1234" with
        // AddChecksum becomes five characters, and six with the check digit.
        if ((EncodedData.Length % 2 == 0) && AddChecksum)
        {
            EncodedData = StringDecoder.Decode("j") + EncodedData;
        }
        else if ((EncodedData.Length % 2 != 0) && !AddChecksum)
        {
            //add a zero on the begining
            EncodedData = StringDecoder.Decode("j") + EncodedData;
        }
        //Perform checksum
        if (AddChecksum)
        {
            // Convert.ToInt32 parses every character, padding included, so each must be a digit
            // string or a FormatException escapes.
            int charsSum = 0;
            int oddcharsSum = 0;
            int CheckDigit = 0;
            bool strEvenodd = true;
            // Walking from the right, the first, third, fifth characters and so on add to
            // charsSum, the others to oddcharsSum.
            for (int i = EncodedData.Length - 1; i >= 0; i += -1)
            {
                if (strEvenodd == true)
                { 
                    charsSum += Convert.ToInt32(EncodedData.Substring(i, 1));
                }
                else
                {
                    oddcharsSum += Convert.ToInt32(EncodedData.Substring(i, 1));    
                }
                strEvenodd =  ! strEvenodd;
            }
            // Example: "123" gives charsSum 3 + 1 = 4 and oddcharsSum 2, so 4*3 + 2 = 14,
            // remainder 4, and check digit 6; a remainder of 0 gives 0, not 10.
            charsSum = (charsSum * 3) + oddcharsSum;

            CheckDigit = charsSum % 10;
            if (CheckDigit != 0)
            {
                CheckDigit = 10 - CheckDigit;
            }
            this.CheckCharacter = CheckDigit.ToString();
        }
        else
        {
            CheckCharacter = "";
        }
    }

    /// <summary>
    /// Fills EncodedData, DisplayText and CheckCharacter for the 128 symbology. Modes 'A', 'B' and
    /// 'C' filter and translate InputData for one fixed set; mode '0' expands escapes through
    /// PreprocessInput, picks a start set into LeadingDigits, switches sets as it goes, and builds
    /// DisplayText in a second pass over the raw input. Both paths end with a weighted sum seeded
    /// from the first character of LeadingDigits and reduced modulo 103.
    /// </summary>
    private void EncodeCode128()
    {
        char[] charsArray;
        string[] lookupCharArray = CodeSetB;
        char currentSet = 'B';
        int weightingFactor = 1;
        int checkSumSum = 0;
        // LeadingDigits is not written on this fixed-set path, so the checksum step reads whatever
        // it already holds.
        if (EncodingMode != '0')
        {
            charsArray = InputData.ToCharArray();
            for (int i = 1; i <= InputData.Length; i++)
            {
                // Control characters 1 to 31 need a per-set form; code 0 falls to the general
                // branch below.
                if ((charsArray[i - 1] < 32) && (charsArray[i - 1] > 0))
                {
                    switch (EncodingMode)
                    {
                        // Set A holds control characters directly, so they are copied unchanged.
                        case 'A':
                            EncodedData += charsArray[i - 1];
                            break;
                        // Set B wraps them between 'É' (201) and 'È' (200), each shifted up by 96;
                        // two in a row share one wrapper and i skips the second. Example: a tab
                        // (9) becomes 'É', 'i' (105), 'È'.
                        case 'B':
                            if ((i < InputData.Length) && (charsArray[i] < 32))
                            {
                                EncodedData +=  'É';
                                EncodedData += (char)(charsArray[i - 1] + 96);
                                EncodedData += (char)(charsArray[i] + 96);
                                EncodedData += 'È';
                                i += 1;
                            }
                            else
                            {
                                EncodedData += 'É';
                                EncodedData += (char)(charsArray[i - 1] + 96);
                                EncodedData += 'È';
                            }
                            break;
                        // Set C appends 'É' twice, the decimal text of each code plus 64, and a
                        // decoded closing pair. Example: a tab (9) contributes the text "73".
                        case 'C':
                            if ((i < InputData.Length) && (charsArray[i] < 32))
                            {
                                EncodedData += 'É';
                                EncodedData += 'É';
                                EncodedData += (charsArray[i - 1] + 64).ToString();
                                EncodedData += (charsArray[i] + 64).ToString();
                                EncodedData += StringDecoder.Decode("cc");
                                i += 1;
                            }
                            else
                            {
                                EncodedData += 'É';
                                EncodedData += 'É';
                                EncodedData += (charsArray[i - 1] + 64).ToString();
                                EncodedData += StringDecoder.Decode("cc");
                            }
                            break;
                    }

                    // Only carriage return and tab leave a decoded mark in DisplayText; other
                    // control characters show nothing there.
                    if ((charsArray[i - 1] == '\r') || (charsArray[i - 1] == '\t'))
                    {
                        DisplayText.Append(StringDecoder.Decode("z"));
                    }
                }
                else
                {
                    // Everything else, including code 0, is filtered according to the mode.
                    string data = InputData.Substring(i - 1, 1);
                    //Chars is lowercase
                    if (Char.IsLower(InputData, i -1) && EncodingMode == 'A')
                    {
                        EncodedData += data.ToUpper();
                        DisplayText.Append(data.ToUpper());
                    }
                    else if ((charsArray[i - 1] >= '`') && (charsArray[i - 1] <= '~') && (EncodingMode == 'A'))
                    {
                        // In set A, non-lowercase characters from '`' to '~' move down 32 in
                        // EncodedData, for example '{' (123) to '[' (91), while DisplayText keeps
                        // the original.
                        EncodedData += (char)(charsArray[i - 1] - 32);
                        DisplayText.Append(InputData, i - 1, 1);
                    }
                    else if (EncodingMode == 'C')
                    {
                        // Set C keeps digits only; any other character is dropped from both
                        // outputs.
                        if (Char.IsNumber(data, 0))
                        {
                            EncodedData += InputData.Substring(i - 1, 1);
                            DisplayText.Append(InputData, i - 1, 1);
                        }
                    }
                    else
                    {
                        // Codes 203 and above are dropped in every mode, and in set A so are codes
                        // 127 to 195.
                        if ((charsArray[i - 1] < 203) && !((EncodingMode == 'A') && (charsArray[i - 1] > (int) ('~')) && (charsArray[i - 1] < 196)))
                        {

                            EncodedData += InputData.Substring(i - 1, 1);
                            DisplayText.Append(InputData, i - 1, 1);
                        } 
                    }
                }
            }

            // Set C packs digits in pairs, so an odd count gets a decoded pad in front of both
            // EncodedData and DisplayText; this keeps the pair loop at the checksum step from
            // reading past the end.
            if ((EncodedData.Length % 2 != 0) && EncodingMode == 'C')
            {
                EncodedData = EncodedData.Insert(0, StringDecoder.Decode("j"));
                DisplayText.Insert(0, StringDecoder.Decode("j"));
            }
        }
        else
        {
            charsArray = InputData.ToCharArray();
            // Cleared so the display pass only shows a check digit computed in this call.
            LastDecoded = "";
            char cwCharrCharaset;
            // textparsed must be non-empty, because its first character is read at once below.
            string textparsed = PreprocessInput();
            // The start set is chosen by later tests overriding earlier ones: a control first
            // character gives 'Ë' (203) and set A, a printable one 'Ì' (204) and set B, and four
            // leading digits or a first character of 202 or 212 to 217 give 'Í' (205) and set C.
            // Example: "1234AB" starts in C, "123A" in B. If no test matches, LeadingDigits keeps
            // its old content and currentSet stays 'B'.
            charsArray = textparsed.ToCharArray();
            //Finding Barcode charset for the ENTIRE string.. If first character is CODE-A, then charset is CODE128A
            if (charsArray[0] < 32)
            {
                //CODE-A
                cwCharrCharaset = 'Ë';
                LeadingDigits = LeadingDigits.Remove(0, LeadingDigits.Length);
                LeadingDigits += cwCharrCharaset.ToString();
                currentSet = 'A';
            }
            if ((charsArray[0] > 31) && (charsArray[0] < 127))
            {
                //Code-B
                cwCharrCharaset = 'Ì';
                LeadingDigits = LeadingDigits.Remove(0, LeadingDigits.Length);
                LeadingDigits += cwCharrCharaset.ToString();
                currentSet = 'B';
            }
            if (textparsed.Length > 3 && Char.IsNumber(charsArray[0]) && Char.IsNumber(charsArray[1]) && Char.IsNumber(charsArray[2]) && Char.IsNumber(charsArray[3]))
            {
                //CODE-C
                cwCharrCharaset = 'Í';
                LeadingDigits = LeadingDigits.Remove(0, LeadingDigits.Length);
                LeadingDigits += cwCharrCharaset.ToString();
                currentSet = 'C';
            }
            if (charsArray[0] == 202 || (charsArray[0] >= 212 && charsArray[0] <= 217))
            {
                cwCharrCharaset = 'Í';
                LeadingDigits = LeadingDigits.Remove(0, LeadingDigits.Length);
                LeadingDigits += cwCharrCharaset.ToString();
                currentSet = 'C';
            }
            //Loop through each character and add it to the barcode
            for (int i = 1; i <= textparsed.Length; i++)
            {
                //202 (MOD-10FNC4)
                //212 - 217 (low value ASCII 80-94)

                if (i < textparsed.Length-1)
                {
                    // Codes 202 and 212 to 217 become 'Ê' (202) and write nothing else; in the
                    // last two positions they fall through to the branches below instead.
                    if (charsArray[i - 1] == 202 || charsArray[i - 1] == 212 || charsArray[i - 1] == 213 || charsArray[i - 1] == 214 || charsArray[i - 1] == 215 || charsArray[i - 1] == 216 || charsArray[i - 1] == 217)
                    {
                        EncodedData += 'Ê';
                        continue;
                    }
                }
                // Digits go to set C when four lie ahead from here, or when already in C and two
                // remain. Example: "12345" starts in C, writes pairs "12" and "34", and the lone
                // '5' fails both tests, so it is written after a latch to B.
                if ((textparsed.Length > 3 && i < textparsed.Length - 2 && Char.IsNumber(charsArray[i - 1]) && Char.IsNumber(charsArray[i]) && Char.IsNumber(charsArray[i + 1]) && Char.IsNumber(charsArray[i + 2])) || (i <= textparsed.Length - 1 && Char.IsNumber(charsArray[i - 1]) && Char.IsNumber(charsArray[i]) && currentSet == 'C'))
                {
                    
                    //12345 -> |09826|69305|3 start switching to Set C initially
                    //123456 -> |0|09826|69305|33 switch immediately
                    //1234567 -> |23|09826|69305|3
                    //12345678 -> |0|23|09826|69305|3
                    if (currentSet != 'C')
                    {
                        //count numbers in a row
                        int count = i;
                        // Before latching from another set, the digits after this one are counted,
                        // the last character of textparsed excluded; iOdd flips between 3 and 1
                        // per digit and ends at 1 when that count is odd.
                        int iOdd = 3;
                        while (count < textparsed.Length - 1 && Char.IsNumber(charsArray[count]))
                        {
                            iOdd = 4 - iOdd;
                            count += 1;
                        }
                        // An odd count means one digit goes out in the current set so the rest
                        // pair up. Example: "A12345" writes 'A', then '1' alone, then 'Ç' (199)
                        // and the pairs "23" and "45".
                        if (iOdd == 1)
                        {
                            EncodedData += (char)Convert.ToInt32(charsArray[i - 1]);
                            i += 1;
                        }
                    }
                    //Code Set C encoding to get down to 2
                    if (currentSet != 'C')
                    {
                        EncodedData += 'Ç';
                        currentSet = 'C';
                    
                    }
                    //Two Number
                    if (Convert.ToInt32(textparsed.Substring(i - 1, 2)) >= 0 && Convert.ToInt32(textparsed.Substring(i - 1, 2)) < 95)
                    {
                        // A pair value 0 to 94 is stored as its value plus 32, and 95 to 99 as its
                        // value plus 100. Example: "07" becomes code 39, "97" code 197.
                        EncodedData += (char)(Convert.ToInt32(textparsed.Substring(i - 1, 2)) + 32);
                    }
                    //Numbers between 95 and 105
                    else if (Convert.ToInt32(textparsed.Substring(i - 1, 2)) > 94)
                    {
                        EncodedData += (char)(Convert.ToInt32(textparsed.Substring(i - 1, 2)) + 100);
                    }
                    // Together with the loop increment this consumes both digits of the pair.
                    i += 1;
                }
                else
                {
                    // Control characters, or anything below 96 while in set A, are written in set
                    // A, with 'É' (201) first when switching in.
                    if (i <= textparsed.Length && (charsArray[i - 1] < 32 || (currentSet == 'A' && charsArray[i - 1] < 96)))
                    {
                        if (currentSet != 'A')
                        {
                            EncodedData += 'É';
                            currentSet = 'A';
                            
                        }
                        //Special Char conversion between CODESET A and CODESET B
                        if (charsArray[i - 1] < 32)
                        {
                            // Control codes are shifted up by 96, so carriage return (13) becomes
                            // 'm' (109); other characters go in unchanged.
                            EncodedData += (char)(charsArray[i - 1] + 96);
                        }
                        else if (charsArray[i - 1] > 31)
                        {
                            EncodedData += charsArray[i - 1];
                        }
                        else if (charsArray[i - 1] == ' ')
                        {
                            //Put in a space
                            EncodedData += 'Â';
                        }
                    }
                    else
                    {
                        //Latch to code B
                        if (charsArray[i - 1] == 197)
                        {
                            // Code 197 is written as is, preceded by 'È' (200) only when leaving
                            // set C.
                            if (currentSet == 'C')
                            {
                                EncodedData += 'È';
                                currentSet = 'B';
                            }
                            EncodedData += charsArray[i - 1];
                        }
                        else if (i <= textparsed.Length && charsArray[i - 1] > 31 && charsArray[i - 1] < 127)
                        {
                            // Printable ASCII needs set B, so 'È' is written first when coming
                            // from A or C.
                            if (currentSet != 'B')
                            {
                                EncodedData += 'È';
                                currentSet = 'B';
                            }
                            //text parsed is greater than/== 4 and less than or == textparsed.length - 3 and character is a ~ and char is a number and next char is a number and next char after that is a number
                            if (textparsed.Length >= 4 && i <= textparsed.Length - 3 && charsArray[i - 1] == 126 && EnableFunctionCodes && Char.IsNumber(textparsed, i) && Char.IsNumber(textparsed, i + 1) && Char.IsNumber(textparsed, i + 2))
                            {
                                // A tilde with three digits valued 1 to 31 is written as 'É', the
                                // code plus 96, and 'È'; 197 or 212 to 217 becomes that single
                                // character; any other value keeps the tilde and the digits follow
                                // as ordinary characters. i += 3 skips the three digits.
                                if (Convert.ToInt32(textparsed.Substring(i, 3)) > 0 && Convert.ToInt32(textparsed.Substring(i, 3)) < 32 )
                                {
                                    //Numbers from 000-031
                                    int intCurrentAscNum = Convert.ToInt32(textparsed.Substring(i, 3));

                                    EncodedData += 'É';
                                    EncodedData += (char)(intCurrentAscNum + 96);
                                    EncodedData += 'È';
                                    i += 3;
                                }
                                else if ((Convert.ToInt32((textparsed.Substring(i, 3))) == 197 || (Convert.ToInt32((textparsed.Substring(i, 3))) > 211 && Convert.ToInt32((textparsed.Substring(i, 3))) < 218)))
                                {
                                    int intCurrentAscNum = Convert.ToInt32(textparsed.Substring(i, 3));

                                    EncodedData += (char)(intCurrentAscNum);
                                    i += 3;

                                }
                                else
                                {
                                    EncodedData += charsArray[i - 1];
                                }
                            }
                            //Find EAN
                            else if (textparsed.Length >= 4 && i <= textparsed.Length - 3 && charsArray[i - 1] == 126 && EnableFunctionCodes && charsArray[i] == 'x')
                            {
                                // A tilde, 'x' and two digits NN are replaced by the hexadecimal
                                // text of the next NN characters when they fit in textparsed;
                                // parse or range failures keep the tilde literal. Example:
                                // "~x02AB" has 6 - (1 + 2 + 2) = 1 > 0, so "AB" becomes "4142" and
                                // i moves past all six characters.
                                try
                                {
                                    if (Char.IsDigit(textparsed, i + 1) && Char.IsDigit(textparsed, i + 2))
                                    {
                                        int barLength = Convert.ToInt32(textparsed.Substring(i + 1, 2));
                                        if (textparsed.Length - (i + barLength + 2) > 0)
                                        {
                                            EncodedData += ConvertStringToHex(textparsed.Substring(i + 3, barLength));
                                            i += 3 + barLength;
                                        }
                                        else
                                        {
                                            EncodedData += charsArray[i - 1];
                                        }
                                    }
                                    else
                                    {
                                        EncodedData += charsArray[i - 1];
                                    }
                                }
                                catch
                                {
                                    EncodedData += charsArray[i - 1];
                                }
                            }
                            //Check for MOD10 Conversion Function
                            else if (textparsed.Length > 5 && i > 1 && i <= textparsed.Length - 3 && charsArray[i - 1] == 126 && EnableFunctionCodes && charsArray[i] == 'm')
                            {
                                // In text longer than five characters, a tilde, 'm' and two digits
                                // NN, not at the start, are replaced by the check digit of the NN
                                // digits nearest before the tilde, skipping non-digits between
                                // them; this follows the same steps as PreprocessInput, and too
                                // few digits or characters keep the tilde literal.
                                try
                                {
                                    //Check for first instance of ~m12
                                    if (Char.IsDigit(textparsed, i + 1) && Char.IsDigit(textparsed, i + 2))
                                    {
                                        //Specifies that we should go BACK x amount and get X numbers in a row then add a MOD-10
                                        int barLength = Convert.ToInt32(textparsed.Substring(i + 1, 2));
                                        if ((i - 1 - barLength) >= 0)
                                        {
                                            //Go back the barLength number of characters
                                            int barLengthNum = i - 1;
                                            string strSubtract = textparsed.Substring(0, barLengthNum);
                                            string strNumbersOnly = "";
                                            bool blnNumberFlag = true;
                                            for (int j = strSubtract.Length; j > 0; j += -1)
                                            {
                                                blnNumberFlag = Char.IsDigit(strSubtract, j - 1);
                                                if (blnNumberFlag)
                                                {
                                                    if (strNumbersOnly.Length >= barLength)
                                                    {
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        strNumbersOnly += strSubtract.Substring(j - 1, 1);
                                                        if (strNumbersOnly.Length == barLength)
                                                        {
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            if (strNumbersOnly.Length != barLength)
                                            {
                                                blnNumberFlag = false;
                                            }
                                            else
                                            {
                                                char[] t_array = strNumbersOnly.ToCharArray();
                                                Array.Reverse(t_array);
                                                strSubtract = new string(t_array);
                                            }

                                            //If we have enough characters backward for the barcode...
                                            if (blnNumberFlag)
                                            {
                                                //Calculate MOD-10 of last x BarLength characters of textparsed
                                                LastDecoded = ComputeModulo10Digit(strSubtract);
                                                // LastDecoded keeps the digit so the display pass
                                                // can show it.
                                                EncodedData += LastDecoded;
                                                i += 3;
                                            }
                                            else
                                            {
                                                EncodedData += charsArray[i - 1];
                                            }
                                        }
                                        else
                                        {
                                            EncodedData += charsArray[i - 1];
                                        }
                                    }
                                    else
                                    {
                                        EncodedData += charsArray[i - 1];
                                    }
                                }
                                catch
                                {
                                    EncodedData += charsArray[i - 1];
                                }
                            }
                            //ELSE-IF NO TILDE CONVERSION IS SPECIFIED
                            else
                            {
                                EncodedData += charsArray[i - 1];
                            }
                        }
                    }
                }
            }

            // Display pass: DisplayText is appended from the raw InputData, so escapes are
            // recognised again by their original text rather than by what the encoding produced.
            charsArray = InputData.ToCharArray();

            for (int i = 0; i <= InputData.Length - 1; i++)
            {
                //Check For Extended Mod-10 Function for AIs (00), (01), (02), (10), (20), (21) which have a fixed length
                if (i < InputData.Length - 1)
                {
                    // Code 202, or any code above 211, followed by two digits opens a field
                    // written between decoded prefix and suffix strings; the marker character
                    // itself is never shown.
                    if (charsArray[i] == 202 || charsArray[i] > 211)
                    {
                        if (InputData.Length > i + 2 && Char.IsDigit(charsArray[i + 1]) && Char.IsDigit(charsArray[i + 2]))
                        {
                            string strAI = "";
                            int intAI = 0;
                            bool blnOutsideRange = false;
                            strAI = InputData.Substring(i + 1, 2);
                            intAI = Convert.ToInt32(strAI);
                            // Codes 212 to 217 show two to seven following characters
                            // respectively. Example: 215 followed by "12345" shows those five
                            // characters between the markers and skips them.
                            if (charsArray[i] == 212)
                            {
                                //EAN **************
                                DisplayText.Append(StringDecoder.Decode("zr"));
                                DisplayText.Append(InputData, i + 1, 2);
                                DisplayText.Append(StringDecoder.Decode("sz"));
                                i += 2;
                                blnOutsideRange = true;
                                continue;
                            }
                            if (i < InputData.Length - 2 && charsArray[i] == 213 && InputData.Length > i + 3)
                            {
                                DisplayText.Append(StringDecoder.Decode("zr"));
                                DisplayText.Append(InputData, i + 1, 3);
                                DisplayText.Append(StringDecoder.Decode("sz"));
                                i += 3;
                                blnOutsideRange = true;
                                continue;
                            }
                            if (i < InputData.Length - 3 && charsArray[i] == 214 && InputData.Length > i + 4)
                            {
                                DisplayText.Append(StringDecoder.Decode("zr"));
                                DisplayText.Append(InputData, i + 1, 4);
                                DisplayText.Append(StringDecoder.Decode("sz"));
                                i += 4;
                                blnOutsideRange = true;
                                continue;
                            }
                            if (i < InputData.Length - 4 && charsArray[i] == 215 && InputData.Length > i + 5)
                            {
                                DisplayText.Append(StringDecoder.Decode("zr"));
                                DisplayText.Append(InputData, i + 1, 5);
                                DisplayText.Append(StringDecoder.Decode("sz"));
                                i += 5;
                                blnOutsideRange = true;
                                continue;
                            }
                            if (i < InputData.Length - 5 && charsArray[i] == 216 && InputData.Length > i + 6)
                            {
                                DisplayText.Append(StringDecoder.Decode("zr"));
                                DisplayText.Append(InputData, i + 1, 6);
                                DisplayText.Append(StringDecoder.Decode("sz"));
                                i += 6;
                                blnOutsideRange = true;
                                continue;
                            }
                            if (i < InputData.Length - 6 && charsArray[i] == 217 && InputData.Length > i + 7)
                            {
                                DisplayText.Append(StringDecoder.Decode("zr"));
                                DisplayText.Append(InputData, i + 1, 7);
                                DisplayText.Append(StringDecoder.Decode("sz"));
                                i += 7;
                                blnOutsideRange = true;
                                continue;
                            }
                            // For other markers the two-digit value picks the width: 0 to 30 or 90
                            // to 99 shows two characters, 40 to 49 three, 31 to 34 or 80 to 81
                            // four, and any other value four when enough characters remain.
                            // Example: 202 before "0112" gives value 1 and shows "01".
                            if ((intAI <= 30 && intAI >= 0) || ((intAI <= 99 && intAI >= 90)))
                            {
                                DisplayText.Append(StringDecoder.Decode("zr"));
                                DisplayText.Append(InputData, i + 1, 2);
                                DisplayText.Append(StringDecoder.Decode("sz"));
                                i += 2;
                                blnOutsideRange = true;
                                continue;
                            }
                            if (i < InputData.Length - 2)
                            {
                                if ((intAI <= 49 && intAI >= 40) || ((intAI <= 25 && intAI >= 23)))
                                {
                                    if (InputData.Length > i + 3)
                                    {
                                        DisplayText.Append(StringDecoder.Decode("zr"));
                                        DisplayText.Append(InputData, i + 1, 3);
                                        DisplayText.Append(StringDecoder.Decode("sz"));
                                        i += 3;
                                        blnOutsideRange = true;
                                        continue;
                                    }
                                }
                            }
                            if (i < InputData.Length - 3)
                            {
                                if ((intAI <= 81 && intAI >= 80) || ((intAI <= 34 && intAI >= 31)))
                                {
                                    if (InputData.Length > i + 4)
                                    {
                                        DisplayText.Append(StringDecoder.Decode("zr"));
                                        DisplayText.Append(InputData, i + 1, 4);
                                        DisplayText.Append(StringDecoder.Decode("sz"));
                                        i += 4;
                                        blnOutsideRange = true;
                                        continue;
                                    }
                                }
                            }
                            if (i < InputData.Length - 3 && !blnOutsideRange && InputData.Length > i + 4)
                            {
                                DisplayText.Append(StringDecoder.Decode("zr"));
                                DisplayText.Append(InputData, i + 1, 4);
                                DisplayText.Append(StringDecoder.Decode("sz"));
                                i += 4;
                                blnOutsideRange = true;
                            }
                            // Reached with nothing appended when no width fits; the marker is then
                            // skipped and the following digits are handled as ordinary characters
                            // on later passes.
                            continue;
                        }
                    }
                }
                //Check For Conversion Functions If barcodetype = 128C
                if (InputData.Length >= 4 && i <= InputData.Length - 4 && InputData.Substring(i, 1) == StringDecoder.Decode("$") && this.EnableFunctionCodes && Char.IsNumber(InputData, i + 1) && Char.IsNumber(InputData, i + 2) && Char.IsNumber(InputData, i + 3))
                {
                    // A decoded lead character followed by three digits is hidden behind a decoded
                    // placeholder when the value is 1 to 31, skipping the digits; otherwise only
                    // the lead character is shown here.
                    if (Convert.ToInt32(InputData.Substring(i + 1, 3)) > 0 && Convert.ToInt32(InputData.Substring(i + 1, 3)) < 32) // for funct 1, funct 2
                    {
                        //Numbers from 000-031
                        DisplayText.Append(StringDecoder.Decode("z"));
                        i += 3;
                    }
                    else 
                    {
                        DisplayText.Append(InputData, i, 1);

                    }
                }
                //Check For MOD10 Function  If barcodetype = 128C
                else if (InputData.Length > 5 && i >= 1 && i < InputData.Length - 1 && charsArray[i] == '~' && this.EnableFunctionCodes && charsArray[i + 1] == 'm')
                {
                    // Shows LastDecoded, the digit from the most recent "~m" conversion in this
                    // call, and skips the 'm' and both length digits; with no conversion made the
                    // tilde is shown literally.
                    if (LastDecoded != "")
                    {
                        DisplayText.Append(LastDecoded);
                        i += 3;
                    }
                    else
                    {
                        DisplayText.Append(InputData, i, 1);
                    }
                }
                else if (InputData.Length >= 4 && i <= InputData.Length - 4 && charsArray[i] == '~' && this.EnableFunctionCodes && charsArray[i + 1] == 'x')
                {
                    // The same fit test as the encoding side, shifted for the zero-based index; on
                    // success only the tilde, 'x' and length digits are hidden, and the payload
                    // characters are shown as read.
                    try
                    {
                        if (Char.IsDigit(InputData, i + 2) && Char.IsDigit(InputData, i + 3))
                        {
                            int barLength = Convert.ToInt32(InputData.Substring(i + 2, 2));
                            if (InputData.Length - (i + 1 + barLength + 2) > 0)
                            {
                                i += 3;
                            }
                            else
                            {
                                DisplayText.Append(InputData, i, 1);
                            }
                        }
                        else
                        {
                            DisplayText.Append(InputData, i, 1);
                        }
                    }
	                catch   {
                        DisplayText.Append(InputData, i, 1);
	                }
                }
                else if (charsArray[i] < 32)
                {
                    // Remaining control characters show as a decoded placeholder.
                    DisplayText.Append(StringDecoder.Decode("z"));
                }
                else if (charsArray[i] > 31 && charsArray[i] < 128)
                {
                    // Printable ASCII and code 127 are shown unchanged; codes 128 and above that
                    // reach here are left out.
                    DisplayText.Append(InputData, i, 1);
                }
            }
        }
        // The first character of LeadingDigits seeds the sum with 103, 104 or 105 for 'Ë', 'Ì' or
        // 'Í' and picks the matching table; any other first character leaves the seed at 0 with
        // CodeSetB, and an empty LeadingDigits throws.
        charsArray = LeadingDigits.ToString().ToCharArray();
        if (charsArray[0] == 203)
        {
            checkSumSum = 103;
            lookupCharArray = CodeSetA;
        }
        else if (charsArray[0] == 204)
        {
            checkSumSum = 104;
            lookupCharArray = CodeSetB;
        }
        else if (charsArray[0] == 205)
        {
            checkSumSum = 105;
            lookupCharArray = CodeSetC;
        }
        if (EncodingMode != 'C')
        {
            // The automatic path always scores against CodeSetB, including its set-switch and
            // shifted characters, whatever start was chosen.
            if (EncodingMode == '0')
            {
                lookupCharArray = CodeSetB;
            }
            // Each EncodedData character's position in the table, found by IndexOfString, is
            // multiplied by a weight that starts at 1 and rises by one per character.
            for (int i = 0; i <= EncodedData.Length - 1; i++)
            {
                string data = EncodedData.ToString().Substring(i, 1);
                int lookupCharArrayPosition = 0;
                //Upper case the chars
                if (char.IsLower(EncodedData.ToString(), i) && EncodingMode == 'A')
                {
                    // Mode A looks up any lowercase character in its upper-case form.
                    lookupCharArrayPosition = IndexOfString(lookupCharArray, data.ToUpper());
                }
                else
                {
                    lookupCharArrayPosition = IndexOfString(lookupCharArray, EncodedData.ToString().Substring(i, 1));
                }
                checkSumSum += lookupCharArrayPosition * weightingFactor;
                weightingFactor++;
            }
        }
        else
        {
            // Set C scores two characters per step, so EncodedData must have even length here or
            // Substring throws; the padding step above keeps fixed mode C even.
            for (int i = 0; i <= EncodedData.Length - 1; i++)
            {
                string data = EncodedData.ToString().Substring(i, 2);
                int lookupCharArrayPosition = 0;
                lookupCharArrayPosition = IndexOfString(lookupCharArray, data);
                lookupCharArrayPosition *= weightingFactor;
                checkSumSum += lookupCharArrayPosition;
                i += 1;
                weightingFactor = weightingFactor + 1;
            }
        }

        //add checksum
        if (AddChecksum && EncodedData.ToString() != "")
        {
            int CheckSumVal = 0;
            // Example: seed 104 with two characters at positions 33 and 34 gives 104 + 33*1 + 34*2
            // = 205, and 205 % 103 = 102.
            CheckSumVal = checkSumSum % 103;
            if (EncodingMode != 'C')
            {
                // Outside mode C the check character is always taken from CodeSetB, whatever table
                // was scored.
                string checkSumText = CodeSetB[CheckSumVal];
                CheckCharacter += checkSumText;
            }
            else
            {
                // if char is below 32... make it a char that is above 32
                if (CheckSumVal < 95 && CheckSumVal >= 0)
                {
                    // Mode C writes the check value as a character with the same shift as digit
                    // pairs: 0 to 94 plus 32, 95 to 102 plus 100, so 98 becomes code 198.
                    CheckSumVal = CheckSumVal + 32;
                }
                else if (CheckSumVal > 94)
                {
                    CheckSumVal += 100;
                }
                char cchar = (char)CheckSumVal;
                CheckCharacter += cchar.ToString();
            }
        }
    }

    #region NEW_FUNCTIONS
    /// <summary>
    /// Rewrites tilde escapes in InputData while EnableFunctionCodes is set: a tilde and three
    /// digits becomes one character of that code when it is 1 to 31, 197, 202 or 212 to 217; "~xNN"
    /// becomes the hexadecimal text of the next NN characters; "~mNN" becomes a check digit.
    /// Anything else, including an escape that fails to parse or fit, is copied unchanged.
    /// </summary>
    private string PreprocessInput()
    {
        char[] charsArray = InputData.ToCharArray();
        System.Text.StringBuilder strReturn = new System.Text.StringBuilder();

        // i is one-based, so charsArray[i - 1] is the current character and InputData index i the
        // one after it.
        for (int i = 1; i <= InputData.Length; i++)
        {
            if (InputData.Length >= 4 && i <= InputData.Length - 3 && charsArray[i - 1] == 126 && EnableFunctionCodes && Char.IsNumber(InputData, i) && Char.IsNumber(InputData, i + 1) && Char.IsNumber(InputData, i + 2))
            {
                try
                {
                    if (Convert.ToInt32(InputData.Substring(i, 3)) > 0 && Convert.ToInt32(InputData.Substring(i, 3)) < 32 || (Convert.ToInt32((InputData.Substring(i, 3))) == 197 || Convert.ToInt32((InputData.Substring(i, 3))) == 202 || (Convert.ToInt32((InputData.Substring(i, 3))) > 211 && Convert.ToInt32((InputData.Substring(i, 3))) < 218)))
                    {
                        //Numbers from 000-031
                        int intCurrentAscNum = Convert.ToInt32(InputData.Substring(i, 3));
                        strReturn.Append((char)intCurrentAscNum);
                        // With the loop increment this consumes the tilde and all three digits.
                        // Example: "~202A" yields 'Ê' (202) then 'A', while "~065" is copied as
                        // four ordinary characters.
                        i += 3;
                    }
                    else
                    {
                        strReturn.Append(charsArray[i - 1]);
                    }
                }
	            catch
                {
                    strReturn.Append(charsArray[i - 1]);
	            }
            }
            else if (InputData.Length >= 4 && i <= InputData.Length - 3 && charsArray[i - 1] == 126 && EnableFunctionCodes && charsArray[i] == 'x')
            {
                try
                {
                    if (Char.IsDigit(InputData, i + 1) && Char.IsDigit(InputData, i + 2))
                    {
                        int barLength = Convert.ToInt32(InputData.Substring(i + 1, 2));
                        // Holds when the last payload index, i + NN + 2, lies inside InputData.
                        if (InputData.Length - (i + barLength + 2) > 0)
                        {
                            strReturn.Append(ConvertStringToHex(InputData.Substring(i + 3, barLength)));
                            i += 3 + barLength;
                        }
                        else
                        {
                            strReturn.Append(charsArray[i - 1]);
                        }
                    }
                    else
                    {
                        strReturn.Append(charsArray[i - 1]);
                    }
                }
                catch
                {
                    strReturn.Append(charsArray[i - 1]);
                }
            }
            //Check For MOD10 Conversion Function
            else if (InputData.Length > 5 && i > 1 && i <= InputData.Length - 3 && charsArray[i - 1] == 126 && EnableFunctionCodes && charsArray[i] == 'm')
            {
                try
                {
                    //Check For First Instance of ~M12
                    if (Char.IsDigit(InputData, i + 1) && Char.IsDigit(InputData, i + 2))
                    {
                        //Specifies that we should go BACK x amount and get X numbers in a row then add a MOD-10'
                        int barLength = Convert.ToInt32(InputData.Substring(i + 1, 2));
                        // Requires at least NN characters before the tilde; the i > 1 test above
                        // keeps the tilde off the first position.
                        if (i - 1 - barLength >= 0)
                        {
                            //'Go back the barlength number of chars looking for barLength numeric characters
                            int barLengthNum = i - 1;
                            string strSubtract = InputData.Substring(0, barLengthNum);
                            string strNumbersOnly = "";
                            bool blnNumberFlag = true;
                            // Example: "12345~m05" collects "54321" right to left, reverses it to
                            // "12345", and appends "7" in place of the four escape characters;
                            // "A1~m02" finds only one digit and keeps the tilde literal.
                            for (int j = strSubtract.Length; j > 0; j += -1)
                            {
                                blnNumberFlag = Char.IsDigit(strSubtract, j - 1);
                                if (blnNumberFlag)
                                {
                                    if (strNumbersOnly.Length >= barLength)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        strNumbersOnly += strSubtract.Substring(j - 1, 1);
                                        if (strNumbersOnly.Length == barLength)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            if (strNumbersOnly.Length != barLength)
                            {
                                blnNumberFlag = false;
                            }
                            else
                            {
                                char[] t_array = strNumbersOnly.ToCharArray();
                                Array.Reverse(t_array);
                                strSubtract = new string(t_array);
                            }
                            if (blnNumberFlag)
                            {
                                //Calculate Mod-10 of last x barLength chars of inputtxt
                                LastDecoded = ComputeModulo10Digit(strSubtract);
                                strReturn.Append(LastDecoded);
                                i += 3;
                            }
                            else
                            {
                                strReturn.Append(charsArray[i - 1]);
                            }
                        }
                        else
                        {
                            strReturn.Append(charsArray[i - 1]);
                        }
                    }
                    else
                    {
                        strReturn.Append(charsArray[i - 1]);
                    }
                }
                catch
                {
                    strReturn.Append(charsArray[i - 1]);
                }
            }
            else
            {
                strReturn.Append(charsArray[i - 1]);
            }
        } //End of for
        return strReturn.ToString();
    }

    /// <summary>
    /// Appends each UTF-16 code unit as upper-case hexadecimal with no separator or padding, so
    /// "AB" gives "4142" but a line feed (10) gives just "A".
    /// </summary>
    public string ConvertStringToHex(string input)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        char[] charsArray = input.ToCharArray();
        for (int i = 0; i <= input.Length - 1; i++)
        {
            int num = (int)charsArray[i];
            string hex = num.ToString("X");

            sb.Append(hex);
        }
        return sb.ToString();
    }

    /// <summary>
    /// From the rightmost digit, weights alternate 3, 1, 3; the result is 10 minus the total's last
    /// digit, or a decoded literal when that digit is 0. Example: "12345" totals 5*3 + 4 + 3*3 + 2
    /// + 1*3 = 33, giving "7". Non-digits make Convert.ToInt32 throw, and an empty string yields
    /// the decoded literal.
    /// </summary>
    private string ComputeModulo10Digit(string strSubtract)
    {
        int remainder; 
        int i;
        int k;
        int mod10Total;
        k = 3;
        mod10Total = 0;
        int j = strSubtract.Length;
        for (i = j; i > 0; i += -1)
        {
            mod10Total = mod10Total + (Convert.ToInt32(strSubtract.Substring(i - 1, 1)) * k);
            k = 4 - k;
        }
        remainder = mod10Total % 10;
        if (remainder == 0)
        {
            return StringDecoder.Decode("j");
        }
        else
        {
            return (10 - remainder).ToString();
        }
    }

    #endregion
}
}
