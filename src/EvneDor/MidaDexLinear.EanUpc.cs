namespace EvneDor
{
  using System;
  using System.Drawing;
  using System.Drawing.Text;
  using System.Text;
  using System.Web.Services;

  public partial class MidaDexLinear : WebService
  {
    /// <summary>
    /// Draws the caption text in its own small font on a white box placed under the bars and any
    /// human-readable text, centred on the run of bars that ends at CurrentX. The vertical position
    /// adds up top margin, bar height, text gap, text height and border thickness. The horizontal
    /// position is the centre of LeftMargin to CurrentX minus half the caption width. When
    /// Resolution is not 96, every coordinate is rescaled to points before drawing, and the page
    /// unit is set back to Pixel at the end.
    /// </summary>
    private void DrawLabel(Graphics graphics)
    {
      string text1 = this.labelText;
      // Border thickness is given in modules, so it is multiplied by ModuleWidth to get the offset
      // that pushes the caption below the top border line.
      float hy = this.BorderThickness * this.ModuleWidth;
      float hd = 0F;
      float he = 0F;
      float ha = this.textFont.GetHeight();
      // When the human-readable text is hidden, its row takes no height, so the caption moves up
      // to sit directly under the bars and gap.
      if (!this.showText)
      {
        ha = 0F;
      }
      // Types 15 and 16 measure from LongBarHeight and add no text gap; all other types use
      // BarHeight plus textGap.
      if ((this.BarcodeType == 15) || (this.BarcodeType == 16))
      {
        hd = 8F;
        he = ((this.TopMargin + this.LongBarHeight) + ha) + hy;
      }
      else
      {
        hd = 8F;
        he = ((this.TopMargin + this.BarHeight) + this.textGap) + ha + hy;
        // For types 10, 11, 12 and 6 the border thickness is left out of the vertical offset.
        if (((this.BarcodeType == 10) || (this.BarcodeType == 11)) || ((this.BarcodeType == 12) || (this.BarcodeType == 6)))
        {
          he = ((this.TopMargin + this.BarHeight) + this.textGap) + ha;
        }
      }
      // The caption font is fixed at 8 points whatever textFont is; its family name comes from
      // StringDecoder.
      Font font1 = new Font(StringDecoder.Decode(""), hd, GraphicsUnit.Point);
      float ia = font1.GetHeight();
      SolidBrush brush1 = new SolidBrush(Color.White);
      float fz = this.LeftMargin;
      float fy = 0F;
      // The measured caption width sizes both the white background box and the layout rectangle,
      // so the text is centred inside a box exactly its own width.
      SizeF labelSize = graphics.MeasureString(text1, font1);
      fy = labelSize.Width;
      // For type 6, and for type 12 with or without an add-on, the centre is shifted right by half
      // the textFont width of the first display character. With LeftMargin 10, CurrentX 210,
      // caption width 50 and a first-character width of 8, the result is 100 + 10 - 25 + 4 = 89.
      if (this.showText && (this.BarcodeType == 6))
      {
        fz = (((this.CurrentX - this.LeftMargin) / 2F) + this.LeftMargin - (fy / 2F)) + (graphics.MeasureString(this.DisplayText.ToString().Substring(0, 1), this.textFont).Width / 2F);
      }
      else if (this.showText && (this.BarcodeType == 12))
      {
        if ((!this.HasTwoDigitAddOn && !this.HasFiveDigitAddOn))
        {
          fz = (((this.CurrentX - this.LeftMargin) / 2F) + this.LeftMargin - (fy / 2F)) + (graphics.MeasureString(this.DisplayText.ToString().Substring(0, 1), this.textFont).Width / 2F);
        }
        else
        {
          fz = (((this.CurrentX - this.LeftMargin) / 2F) + this.LeftMargin - (fy / 2F)) + (graphics.MeasureString(this.DisplayText.ToString().Substring(0, 1), this.textFont).Width / 2F);
        }
      }
      else
      {
        // Plain centring between LeftMargin and CurrentX: with LeftMargin 10, CurrentX 210 and
        // caption width 50, the result is 10 + (200 - 50) / 2 = 85.
        fz += ((this.CurrentX - this.LeftMargin) - fy) / 2F;
      }
      // Positions are computed in pixels. At any other resolution they are converted to points by
      // dividing by Resolution and multiplying by 72, and PageUnit switches to Point, so the
      // caption lands at the same physical place; at 300 an x of 150 becomes 36 points. In this
      // branch the box height comes from the measured caption size instead of the font line
      // height.
      if (this.Resolution != 96)
      {
        fz = (fz / this.Resolution) * 72F;
        he = (he / this.Resolution) * 72F;
        fy = (fy / this.Resolution) * 72F;
        ia = (labelSize.Height / this.Resolution) * 72F;
        graphics.PageUnit = GraphicsUnit.Point;
      }
      else
      {
        // At 96 the values stay in pixels and only anti-aliased grid-fit text rendering is
        // switched on; this hint is not reset at the end of the method.
        graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
      }
      RectangleF rectangle1 = new RectangleF(fz, he, fy, ia);
      // The white box is filled first so the caption stays readable over anything already drawn
      // there; the same brush is then recoloured black for the text.
      graphics.FillRectangle(brush1, fz, he, fy, ia);
      StringFormat format1 = new StringFormat();
      format1.Alignment = StringAlignment.Center;
      format1.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
      brush1.Color = Color.Black;
      graphics.DrawString(text1, font1, brush1, rectangle1, format1);
      // Restores pixel units so later drawing calls do not keep working in points after a render
      // at a resolution other than 96.
      graphics.PageUnit = GraphicsUnit.Pixel;
      font1.Dispose();
      brush1.Dispose();
      format1.Dispose();
    }

    /// <summary>
    /// Sets IsSimpleNumeric and the LeadingDigits and TrailingDigits strings from InputData. The
    /// input counts as simple numeric when it holds only digits, characters below 0x10, and the
    /// decoded one-character string, which is accepted only directly after a digit. Otherwise the
    /// method counts the runs of digits at the start and at the end of the input.
    /// </summary>
    private void ChooseTelepenMode()
    {
      this.IsSimpleNumeric = true;
      char[] chArray1 = this.InputData.ToCharArray();
      for (int iy = 0; iy <= (this.InputData.Length - 1); iy++)
      {
        // A non-digit with a code below 0x10 that is not the decoded character passes this test
        // and leaves the flag set.
        if (!char.IsNumber(chArray1[iy]))
        {
          if ((chArray1[iy] >= 0x10) && (chArray1[iy].ToString() != StringDecoder.Decode("\u0002")))
          {
            this.IsSimpleNumeric = false;
            break;
          }
          // The decoded character clears the flag when it is the first character or follows a
          // non-digit; after a digit the scan simply continues.
          if (chArray1[iy].ToString() == StringDecoder.Decode("\u0002"))
          {
            if (iy == 0)
            {
              this.IsSimpleNumeric = false;
              break;
            }
            if (!char.IsNumber(chArray1[iy - 1]))
            {
              this.IsSimpleNumeric = false;
              break;
            }
          }
        }
      }
      if (this.IsSimpleNumeric)
      {
        this.LeadingDigits = StringDecoder.Decode("4444444444--");
        this.TrailingDigits = StringDecoder.Decode("--444444444");
      }
      else
      {
        // i3 counts the run of digits at the start of the input and i2 the run at the end; for
        // "12AB567" they come to 2 and 3. Each loop stops at the first non-digit it meets from its
        // own end.
        int i3 = 0;
        int i2 = 0;
        for (int iy = 0; iy <= (this.InputData.Length - 1); iy++)
        {
          if (!char.IsNumber(this.InputData, iy))
          {
            break;
          }
          i3 += 1;
        }
        for (int iy = this.InputData.Length - 1; iy >= 0; iy += -1)
        {
          if (!char.IsNumber(this.InputData, iy))
          {
            break;
          }
          i2 += 1;
        }
        if (((i3 >= 4) || (i2 >= 4)) && (i3 >= i2))
        {
          this.LeadingDigits = StringDecoder.Decode("4444444444--");
          this.TrailingDigits = StringDecoder.Decode("--444444444");
        }
        else if (((i3 >= 4) || (i2 >= 4)) && (i2 > i3))
        {
          this.LeadingDigits = StringDecoder.Decode("4444444444--");
          this.TrailingDigits = StringDecoder.Decode("--444444444");
        }
        else
        {
          this.LeadingDigits = StringDecoder.Decode("4444444444--");
          this.TrailingDigits = StringDecoder.Decode("--444444444");
        }
      }
    }
    /// <summary>
    /// Builds EncodedData from InputData and keeps only characters below 0x7F that are uppercase
    /// letters, digits or one of seven decoded one-character strings. Lowercase letters are
    /// upper-cased and every other character is dropped. It then optionally computes a modulo-43
    /// check character from Code39Table.
    /// </summary>
    private void EncodeCode39()
    {
      StringBuilder builder1 = new StringBuilder();
      char[] chArray1 = this.InputData.ToCharArray();
      for (int iy = 0; iy <= (this.InputData.Length - 1); iy++)
      {
        // Characters at or above 0x7F and unlisted symbols are dropped without any error being
        // raised, so the result can be shorter than the input.
        if (chArray1[iy] < 0x7f)
        {
          if (char.IsUpper(this.InputData, iy))
          {
            builder1.Append(this.InputData.Substring(iy, 1));
          }
          else if (char.IsLower(this.InputData, iy))
          {
            builder1.Append(this.InputData.Substring(iy, 1).ToUpper());
          }
          else if (char.IsNumber(this.InputData, iy))
          {
            builder1.Append(this.InputData.Substring(iy, 1));
          }
          else if ((this.InputData.Substring(iy, 1) == StringDecoder.Decode("w")) || (this.InputData.Substring(iy, 1) == StringDecoder.Decode("t")) || (this.InputData.Substring(iy, 1) == StringDecoder.Decode("~")) || (this.InputData.Substring(iy, 1) == StringDecoder.Decode("u")) || (this.InputData.Substring(iy, 1) == StringDecoder.Decode("q")) || (this.InputData.Substring(iy, 1) == StringDecoder.Decode("\u007F")) || (this.InputData.Substring(iy, 1) == StringDecoder.Decode("z")))
            builder1.Append(this.InputData.Substring(iy, 1));
        }
      }
      this.EncodedData = builder1.ToString();
      // DisplayText receives the same StringBuilder instance as builder1, so later appends to
      // DisplayText also change builder1. EncodedData is a separate string taken just before this
      // assignment.
      this.DisplayText = builder1;
      this.CheckCharacter = StringDecoder.Decode("");
      // The check value is the sum of each character's row index in Code39Table, taken modulo 43,
      // and the check character is column 0 of that row; indices 10 and 20 sum to 30, which
      // selects row 30. Every kept character is looked up through IndexOfSymbol, so the table
      // needs a row for each one.
      if (this.AddChecksum)
      {
        int i3 = 0;
        int i2 = 0;
        for (int iy = 0; iy <= (this.EncodedData.Length - 1); iy++)
        {
          i3 = this.IndexOfSymbol(this.Code39Table, this.EncodedData.Substring(iy, 1));
          i2 += i3;
        }
        i2 = i2 % 43;
        this.CheckCharacter = this.Code39Table[i2][0];
      }
      else
      {
        this.CheckCharacter = StringDecoder.Decode("");
      }
    }
    /// <summary>
    /// Maps each input character with a code up to 128 through CharCodeMap, joins the results into
    /// EncodedData, and appends a readable form to DisplayText. Characters above 128 are skipped in
    /// both. The check character is then computed over the mapped string, not over the raw input.
    /// </summary>
    private void EncodeFullAscii()
    {
      this.EncodedData = StringDecoder.Decode("");
      char[] chArray1 = this.InputData.ToCharArray();
      for (int iy = 0; iy < this.InputData.Length; iy++)
      {
        int i2 = chArray1[iy];
        if (i2 <= 128)
        {
          // The character code itself is the index into CharCodeMap, so the map needs an entry for
          // every code from 0 through 128. Entries can be longer than one character, which is why
          // the checksum loop walks EncodedData rather than InputData.
          this.EncodedData += this.CharCodeMap[i2];
          // Control characters below space are left out of DisplayText, except carriage return and
          // tab, which each append the decoded one-character string in their place.
          if ((chArray1[iy] < ' ') && (chArray1[iy] >= '\0'))
          {
            if ((chArray1[iy] == '\r') || (chArray1[iy] == '\t'))
              this.DisplayText.Append(StringDecoder.Decode("z"));
          }
          else
            this.DisplayText.Append(this.InputData, iy, 1);
        }
      }
      // Uses the same modulo-43 sum over Code39Table row indices as EncodeCode39, here applied to
      // the mapped characters; with AddChecksum off, the check character becomes the decoded
      // string.
      if (this.AddChecksum)
      {
        int i3 = 0;
        int i2 = 0;
        for (int iy = 0; iy <= (this.EncodedData.Length - 1); iy++)
        {
          i3 = this.IndexOfSymbol(this.Code39Table, this.EncodedData.Substring(iy, 1));
          i2 += i3;
        }
        i2 = i2 % 43;
        this.CheckCharacter = this.Code39Table[i2][0];
      }
      else
        this.CheckCharacter = StringDecoder.Decode("");
    }
    /// <summary>
    /// Draws each EncodedData character by looking up its bar pattern in column 1 of its
    /// Code39Table row and passing it to DrawPattern with one fixed layout string. CurrentX then
    /// moves one more module width, which leaves a one-module gap after every character.
    /// </summary>
    private void DrawCode39Extended(Graphics graphics)
    {
      string text1 = StringDecoder.Decode("8-8-8-8-8");
      string text2 = StringDecoder.Decode("");
      for (int iy = 0; iy <= (this.EncodedData.Length - 1); iy++)
      {
        int i2 = 0;
        i2 = this.IndexOfSymbol(this.Code39Table, this.EncodedData.ToString().Substring(iy, 1));
        text2 = this.Code39Table[i2][1];
        this.DrawPattern(graphics, text1, text2, false);
        this.CurrentX += this.ModuleWidth;
      }
    }
    /// <summary>
    /// Draws text in TextColor with textFont at the graphics origin (0, 0), so it lands at the
    /// top-left unless the caller has set a transform. The brush is created for each call and
    /// disposed afterwards.
    /// </summary>
    private void DrawText(Graphics graphics, string text)
    {
      Brush brush1 = new SolidBrush(this.TextColor);
      graphics.MeasureString(text, this.textFont);
      float hy = 0F;
      float hd = 0F;
      graphics.DrawString(text, this.textFont, brush1, hy, hd);
      brush1.Dispose();
    }
    /// <summary>
    /// Copies the digits of InputData into DisplayText and EncodedData and drops every other
    /// character. When AddChecksum is set, it computes a plain unweighted modulo-10 check: the
    /// digit sum is taken mod 10 and, if the result is not zero, subtracted from 10. Digits 1, 2, 5
    /// sum to 8 and give "2"; digits 1, 2, 3, 4 sum to 10 and give "0".
    /// </summary>
    private void ComputeModulo10Check()
    {
      for (int iy = 0; iy <= (this.InputData.Length - 1); iy++)
      {
        if (char.IsNumber(this.InputData, iy))
        {
          this.DisplayText.Append(this.InputData.Substring(iy, 1));
          this.EncodedData += this.InputData.Substring(iy, 1);
        }
      }
      // The sum is computed only when AddChecksum is set and EncodedData differs from the decoded
      // string; otherwise CheckCharacter becomes that decoded string.
      if ((this.AddChecksum && (this.EncodedData != StringDecoder.Decode(""))))
      {
        int i2 = 0;
        // The sum rescans InputData with the same digit test as the copy above, so it covers
        // exactly the digits that were copied.
        for (int iy = 0; iy <= (this.InputData.Length - 1); iy++)
        {
          if (char.IsNumber(this.InputData, iy))
          {
            i2 += Convert.ToInt32(this.InputData.Substring(iy, 1));
          }
        }
        i2 = i2 % 10;
        if (i2 != 0)
        {
          i2 = 10 - i2;
        }
        this.CheckCharacter = i2.ToString();
      }
      else
      {
        this.CheckCharacter = StringDecoder.Decode("");
      }
    }
    /// <summary>
    /// For each EncodedData character, picks a bar pattern and passes it to DrawGuardBars with the
    /// flag set to true. Three particular decoded characters all map to the same decoded pattern;
    /// every other character is looked up in column 1 of planetPatterns.
    /// </summary>
    private void DrawPlanet(Graphics graphics)
    {
      int i2 = 0;
      string[][] text1 = this.planetPatterns;
      string text2 = StringDecoder.Decode("");
      for (int iy = 0; iy <= (this.EncodedData.Length - 1); iy++)
      {
        if (((this.EncodedData.Substring(iy, 1) == StringDecoder.Decode("r")) || (this.EncodedData.Substring(iy, 1) == StringDecoder.Decode("s"))))
        {
          text2 = StringDecoder.Decode("k");
        }
        else if (this.EncodedData.Substring(iy, 1) == StringDecoder.Decode("p"))
        {
          text2 = StringDecoder.Decode("k");
        }
        else
        {
          i2 = this.IndexOfSymbol(text1, this.EncodedData.Substring(iy, 1));
          text2 = text1[i2][1];
        }
        this.DrawGuardBars(graphics, text2, true);
      }
    }
    /// <summary>
    /// Walks EncodedData the same way as DrawPlanet but uses postnetPatterns. Only two decoded
    /// characters map to the fixed pattern, and DrawGuardBars is called with false.
    /// </summary>
    private void DrawPostnet(Graphics graphics)
    {
      int i2 = 0;
      string[][] text1 = this.postnetPatterns;
      string text2 = StringDecoder.Decode("");
      for (int iy = 0; iy <= (this.EncodedData.Length - 1); iy++)
      {
        if (((this.EncodedData.Substring(iy, 1) == StringDecoder.Decode("r")) || (this.EncodedData.Substring(iy, 1) == StringDecoder.Decode("s"))))
        {
          text2 = StringDecoder.Decode("k");
        }
        else
        {
          i2 = this.IndexOfSymbol(text1, this.EncodedData.Substring(iy, 1));
          text2 = text1[i2][1];
        }
        this.DrawGuardBars(graphics, text2, false);
      }
    }
    /// <summary>
    /// Computes horizontal positions for the human-readable digit groups and the add-on text for
    /// types 6, 12, 11 and 10, and stores them through the cursor's Left, Top, Width, Right,
    /// Height, Bottom and Padding calls; other types store nothing. Each position adds a fixed
    /// number of modules to the one before, so the values are running x coordinates along the
    /// symbol. When AddOnSpacingFactor is positive, each step grows by half its module count times
    /// that factor.
    /// </summary>
    private void LayoutCaption(Graphics graphics, Font font, string text)
    {
      if (this.BarcodeType == 6)
      {
        float hd = 0F;
        float he = 0F;
        float hf = 0F;
        this.cursor.Left(this.LeftMargin);
        hf = this.MeasureTextWidth(graphics, font, text.Substring(0, 1));
        // Type 6 steps 3 modules past the first digit's width, then 42, 5, 42 and 4 modules. With
        // LeftMargin 10, ModuleWidth 2, a first-digit width of 8 and no spacing factor, the values
        // are Top 24, Width 108, Right 118, Height 202 and Bottom 210. A factor of 1 adds 1.5, 21,
        // 2.5, 21 and 3 modules to those steps.
        hd = ((this.LeftMargin + hf) + (3F * this.ModuleWidth));
        if (this.AddOnSpacingFactor > 0F)
        {
          hd += 1.5F * this.ModuleWidth * this.AddOnSpacingFactor;
        }
        this.cursor.Top(hd);
        hd += 42F * this.ModuleWidth;
        if (this.AddOnSpacingFactor > 0F)
        {
          hd += 21F * this.ModuleWidth * this.AddOnSpacingFactor;
        }
        this.cursor.Width(hd);
        hd += 5F * this.ModuleWidth;
        if (this.AddOnSpacingFactor > 0F)
        {
          hd += 2.5F * this.ModuleWidth * this.AddOnSpacingFactor;
        }
        this.cursor.Right(hd);
        hd += 42F * this.ModuleWidth;
        if (this.AddOnSpacingFactor > 0F)
        {
          hd += 21F * this.ModuleWidth * this.AddOnSpacingFactor;
        }
        this.cursor.Height(hd);
        hd += 4F * this.ModuleWidth;
        if (this.AddOnSpacingFactor > 0F)
        {
          hd += 3F * this.ModuleWidth * this.AddOnSpacingFactor;
        }
        this.cursor.Bottom(hd);
        // The add-on span starts AddOnGap past cursor.Bottom() and is 19 modules long for two
        // digits or 46 for five. Padding is the x at which AddOnCode starts when centred in that
        // span. With start 220, ModuleWidth 2 and text width 14, a two-digit span ends at 258 and
        // Padding is (38 - 14) / 2 + 220 = 232.
        if ((this.HasTwoDigitAddOn || this.HasFiveDigitAddOn))
        {
          hd = this.cursor.Bottom() + this.AddOnGap;
          if (this.HasTwoDigitAddOn)
          {
            he = hd + (19F * this.ModuleWidth);
            if (this.AddOnSpacingFactor > 0F)
            {
              he += 10F * this.ModuleWidth * this.AddOnSpacingFactor;
            }
          }
          else if (this.HasFiveDigitAddOn)
          {
            he = hd + (46F * this.ModuleWidth);
            if (this.AddOnSpacingFactor > 0F)
            {
              he += 23F * this.ModuleWidth * this.AddOnSpacingFactor;
            }
          }
          hf = this.MeasureTextWidth(graphics, font, this.AddOnCode);
          this.cursor.Padding((((he - hd) - hf) / 2F) + hd);
        }
      }
      else if (this.BarcodeType == 12)
      {
        float he = 0F;
        float hf = 0F;
        float hg = 0F;
        this.cursor.Left(this.LeftMargin);
        hg = this.MeasureTextWidth(graphics, font, text.Substring(0, 1));
        // Type 12 steps 4 modules past the first digit, then 42 and 6 modules, ending at Right. It
        // stores no Height or Bottom, and its add-on span is measured from cursor.Right().
        he = ((this.LeftMargin + hg) + (4F * this.ModuleWidth));
        if (this.AddOnSpacingFactor > 0F)
        {
          he += 1F * this.ModuleWidth * this.AddOnSpacingFactor;
        }
        this.cursor.Top(he);
        he += 42F * this.ModuleWidth;
        if (this.AddOnSpacingFactor > 0F)
        {
          he += 21F * this.ModuleWidth * this.AddOnSpacingFactor;
        }
        this.cursor.Width(he);
        he += 6F * this.ModuleWidth;
        if (this.AddOnSpacingFactor > 0F)
        {
          he += 3F * this.ModuleWidth * this.AddOnSpacingFactor;
        }
        this.cursor.Right(he);
        if ((this.HasTwoDigitAddOn || this.HasFiveDigitAddOn))
        {
          he = this.cursor.Right() + this.AddOnGap;
          if (this.HasTwoDigitAddOn)
          {
            hf = he + (19F * this.ModuleWidth);
            if (this.AddOnSpacingFactor > 0F)
            {
              hf += 10F * this.ModuleWidth * this.AddOnSpacingFactor;
            }
          }
          else if (this.HasFiveDigitAddOn)
          {
            hf = he + (46F * this.ModuleWidth);
            if (this.AddOnSpacingFactor > 0F)
            {
              hf += 23F * this.ModuleWidth * this.AddOnSpacingFactor;
            }
          }
          hg = this.MeasureTextWidth(graphics, font, this.AddOnCode);
          this.cursor.Padding((((hf - he) - hg) / 2F) + he);
        }
      }
      else if (this.BarcodeType == 11)
      {
        float hf = 0F;
        float hg = 0F;
        float hh = 0F;
        // Type 11 stores no Left and measures no first digit. It starts 4 modules past LeftMargin
        // and steps 28, 5 and 28 modules, so its groups are narrower than those of type 6.
        hf = this.LeftMargin + (4F * this.ModuleWidth);
        this.cursor.Top(hf);
        hf += 28F * this.ModuleWidth;
        if (this.AddOnSpacingFactor > 0F)
        {
          hf += 14F * this.ModuleWidth * this.AddOnSpacingFactor;
        }
        this.cursor.Width(hf);
        hf += 5F * this.ModuleWidth;
        if (this.AddOnSpacingFactor > 0F)
        {
          hf += 2.5F * this.ModuleWidth * this.AddOnSpacingFactor;
        }
        this.cursor.Right(hf);
        hf += 28F * this.ModuleWidth;
        if (this.AddOnSpacingFactor > 0F)
        {
          hf += 14F * this.ModuleWidth * this.AddOnSpacingFactor;
        }
        this.cursor.Height(hf);
        if ((this.HasTwoDigitAddOn || this.HasFiveDigitAddOn))
        {
          // The type 11 add-on span starts 3 modules plus AddOnGap past cursor.Height() and is 20
          // or 47 modules long, one module more than for types 6 and 12.
          hf = ((this.cursor.Height() + (3F * this.ModuleWidth)) + this.AddOnGap);
          if (this.HasTwoDigitAddOn)
          {
            hg = hf + (20F * this.ModuleWidth);
            if (this.AddOnSpacingFactor > 0F)
            {
              hg += 10F * this.ModuleWidth * this.AddOnSpacingFactor;
            }
          }
          else if (this.HasFiveDigitAddOn)
          {
            hg = hf + (47F * this.ModuleWidth);
            if (this.AddOnSpacingFactor > 0F)
            {
              hg += 23F * this.ModuleWidth * this.AddOnSpacingFactor;
            }
          }
          hh = this.MeasureTextWidth(graphics, font, this.AddOnCode);
          this.cursor.Padding((((hg - hf) - hh) / 2F) + hf);
        }
      }
      else if (this.BarcodeType == 10)
      {
        float hg = 0F;
        float hh = 0F;
        float hi = 0F;
        this.cursor.Left(this.LeftMargin);
        hi = this.MeasureTextWidth(graphics, font, text.Substring(0, 1));
        // Type 10 uses the same 42, 5, 42 steps as type 6, but with 4 modules after the first
        // digit, and it ignores AddOnSpacingFactor throughout.
        hg = ((this.LeftMargin + hi) + (4F * this.ModuleWidth));
        this.cursor.Top(hg);
        hg += 42F * this.ModuleWidth;
        this.cursor.Width(hg);
        hg += 5F * this.ModuleWidth;
        this.cursor.Right(hg);
        hg += 42F * this.ModuleWidth;
        this.cursor.Height(hg);
        // For this type, Bottom is stored as 0 rather than as a position.
        this.cursor.Bottom(0F);
        if ((this.HasTwoDigitAddOn || this.HasFiveDigitAddOn))
        {
          hg = (this.cursor.Height() + (3F * this.ModuleWidth)) + this.AddOnGap;
          if (this.HasTwoDigitAddOn)
          {
            hh = hg + (20F * this.ModuleWidth);
          }
          else if (this.HasFiveDigitAddOn)
          {
            hh = hg + (47F * this.ModuleWidth);
          }
          hi = this.MeasureTextWidth(graphics, font, this.AddOnCode);
          this.cursor.Padding((((hh - hg) - hi) / 2F) + hg);
        }
      }
    }
    /// <summary>
    /// Returns the weighted modulo-10 check digit of a digit string. Walking from the rightmost
    /// character, alternate digits starting with that one are weighted 3 and the others 1, and the
    /// result is what brings the weighted sum up to a multiple of 10. For 03600029145 the
    /// triple-weighted digits sum to 14 and the rest to 16, so 14 × 3 + 16 = 58 and the result is
    /// "2". An empty string returns "0", and text that int.Parse cannot read throws a
    /// FormatException.
    /// </summary>
    private string CalculateCheckDigit(string digits)
    {
      bool flag1 = true;
      int i2 = 0;
      int i3 = 0;
      int i4 = 0;
      for (int iy = digits.Length - 1; iy >= 0; iy += -1)
      {
        if (flag1)
        {
          i2 += int.Parse(StringDecoder.Decode("") + digits[iy]);
        }
        else
        {
          i3 += int.Parse(StringDecoder.Decode("") + digits[iy]);
        }
        // The flag starts true at the right end, so the rightmost digit is in the triple-weighted
        // group whatever the string length; this is why one method serves 7-, 11- and 12-digit
        // inputs.
        flag1 = !flag1;
      }
      i3 = ((i2 * 3) + i3);
      i4 = i3 % 10;
      if (i4 != 0)
      {
        i4 = 10 - i4;
      }
      return i4.ToString();
    }
    /// <summary>
    /// Fills border rectangles in BarcodeColor around the symbol. Side bars are SideBorderWidth
    /// modules wide, at x = 0 and at the right edge. Top and bottom bars are BorderThickness
    /// modules thick and span the full width. The border height covers the bars and, for types 6,
    /// 12, 11 and 10, the text band below them.
    /// </summary>
    private void DrawBorders(Graphics graphics)
    {
      SolidBrush brush1 = new SolidBrush(this.BarcodeColor);
      float hy = this.BarHeight;
      if ((this.BarcodeType == 15) || (this.BarcodeType == 16))
      {
        hy = this.LongBarHeight;
      }
      float hd = 0F;
      float he = 0F;
      float ha = 0F;
      // hd is the extra height of the text band; when showLabel is set it also includes the top
      // margin, one module and textGap.
      if ((((this.BarcodeType == 6) || (this.BarcodeType == 12)) || ((this.BarcodeType == 11) || (this.BarcodeType == 10))))
      {
        if (this.showLabel)
        {
          hd = (this.TopMargin + this.ModuleWidth) + this.textGap + this.textFont.GetHeight();
        }
        else
        {
          hd = this.textFont.GetHeight();
        }
        // For types 6 and 12, the right edge moves out by the textFont width of the first encoded
        // character.
        if ((this.BarcodeType == 6) || (this.BarcodeType == 12))
          he = graphics.MeasureString(this.EncodedData.Substring(0, 1), this.textFont).Width;
      }
      if (this.SideBorderWidth > 0F)
      {
        graphics.FillRectangle(brush1, 0F, this.TopMargin, this.ModuleWidth * this.SideBorderWidth, (hy + hd) - ha);
        // The right side bar ends at CurrentX + LeftMargin + he, so its left edge is that sum
        // minus the bar's own width.
        graphics.FillRectangle(brush1, ((this.CurrentX + this.LeftMargin) + he) - (this.ModuleWidth * this.SideBorderWidth), this.TopMargin, this.ModuleWidth * this.SideBorderWidth, (hy + hd) - ha);
      }
      if (this.BorderThickness > 0f)
      {
        // The top bar sits directly above TopMargin; the bottom bar starts where the bars and the
        // text band end.
        graphics.FillRectangle(brush1, 0F, this.TopMargin - (this.BorderThickness * this.ModuleWidth), this.CurrentX + this.LeftMargin + he, this.ModuleWidth * this.BorderThickness);
        graphics.FillRectangle(brush1, 0F, (this.TopMargin - ha) + hy + hd, this.CurrentX + this.LeftMargin + he, this.ModuleWidth * this.BorderThickness);
      }
      brush1.Dispose();
    }
    /// <summary>
    /// Measures text width with MeasureString. In pixel page units the width is truncated to a
    /// whole number, so 23.7 becomes 23; in other units the fractional width is kept.
    /// </summary>
    private float MeasureTextWidth(Graphics graphics, Font font, string text)
    {
      SizeF f1 = graphics.MeasureString(text, font);
      if (graphics.PageUnit == GraphicsUnit.Pixel)
      {
        return (int)f1.Width;
      }
      return f1.Width;
    }
    /// <summary>
    /// Splits an all-digit InputData into an 11-digit main part in EncodedData and DisplayText, an
    /// optional add-on in AddOnCode, and a computed check digit. The length picks the layout: 11 or
    /// 12 digits use the first 11, 13 and 14 add a two-digit add-on, and 16 and 17 add a five-digit
    /// one. At lengths 12, 14 and 17 the character at index 11 is skipped. Non-digits, lengths
    /// outside 11 to 17, and length 15 reset the fields and set an error text.
    /// </summary>
    private void ParseUpcA()
    {
      for (int iy = 0; iy <= (this.InputData.Length - 1); iy++)
      {
        // A single non-digit anywhere rejects the whole input before the length is looked at.
        if (!char.IsNumber(this.InputData, iy))
        {
          this.EncodedData = StringDecoder.Decode("");
          this.DisplayText = null;
          this.CheckCharacter = StringDecoder.Decode("");
          this.HasFiveDigitAddOn = false;
          this.HasTwoDigitAddOn = false;
          this.AddOnCode = StringDecoder.Decode("");
          this.errorState.SetText(StringDecoder.Decode(""));
          return;
        }
      }
      if (((this.InputData.Length < 11) || (this.InputData.Length > 0x11)))
      {
        this.EncodedData = StringDecoder.Decode("");
        this.DisplayText = null;
        this.CheckCharacter = StringDecoder.Decode("");
        this.HasFiveDigitAddOn = false;
        this.HasTwoDigitAddOn = false;
        this.AddOnCode = StringDecoder.Decode("");
        this.errorState.SetText(StringDecoder.Decode(""));
      }
      else if ((this.InputData.Length == 11))
      {
        this.EncodedData = this.InputData.Substring(0, 11);
        this.DisplayText.Append(this.InputData.Substring(0, 11));
        this.HasFiveDigitAddOn = false;
        this.HasTwoDigitAddOn = false;
      }
      else if ((this.InputData.Length == 12))
      {
        this.EncodedData = this.InputData.Substring(0, 11);
        this.DisplayText.Append(this.InputData, 0, 11);
        this.HasFiveDigitAddOn = false;
        this.HasTwoDigitAddOn = false;
        this.AddOnCode = StringDecoder.Decode("");
      }
      else if ((this.InputData.Length == 13))
      {
        this.EncodedData = this.InputData.Substring(0, 11);
        this.HasTwoDigitAddOn = true;
        this.DisplayText.Append(this.InputData, 0, 11);
        // Thirteen digits give 11 main digits plus an add-on from indices 11 and 12;
        // "0360002914512" yields add-on "12".
        this.AddOnCode = this.InputData.Substring(11, 2);
        this.HasFiveDigitAddOn = false;
      }
      else if ((this.InputData.Length == 14))
      {
        this.EncodedData = this.InputData.Substring(0, 11);
        this.HasTwoDigitAddOn = true;
        this.DisplayText.Append(this.InputData, 0, 11);
        // Fourteen digits skip index 11 and take the add-on from indices 12 and 13.
        this.AddOnCode = this.InputData.Substring(12, 2);
        this.HasFiveDigitAddOn = false;
      }
      else if ((this.InputData.Length == 15))
      {
        this.EncodedData = StringDecoder.Decode("");
        this.DisplayText = null;
        this.CheckCharacter = StringDecoder.Decode("");
        this.HasTwoDigitAddOn = false;
        this.HasFiveDigitAddOn = false;
        this.AddOnCode = StringDecoder.Decode("");
        this.errorState.SetText(StringDecoder.Decode(""));
      }
      else if ((this.InputData.Length == 16))
      {
        this.EncodedData = this.InputData.Substring(0, 11);
        this.HasFiveDigitAddOn = true;
        this.DisplayText.Append(this.InputData, 0, 11);
        // Sixteen digits take a five-digit add-on from index 11; seventeen digits skip index 11
        // and take it from index 12.
        this.AddOnCode = this.InputData.Substring(11, 5);
        this.HasTwoDigitAddOn = false;
      }
      else if ((this.InputData.Length == 17))
      {
        this.EncodedData = this.InputData.Substring(0, 11);
        this.HasFiveDigitAddOn = true;
        this.HasTwoDigitAddOn = false;
        this.DisplayText.Append(this.InputData, 0, 11);
        this.AddOnCode = this.InputData.Substring(12, 5);
      }
      // The check digit is computed from the 11 main digits alone, so a check digit supplied at
      // index 11 is replaced rather than compared.
      if ((this.EncodedData.Length > 0))
      {
        this.CheckCharacter = this.CalculateCheckDigit(this.EncodedData);
      }
      else
      {
        this.CheckCharacter = StringDecoder.Decode("");
      }
    }
    /// <summary>
    /// Moves CurrentX past a lead-in gap, then draws the start guard and each EncodedData digit.
    /// Indices 0 to 5 come from LeftTableA and the rest from RightTableC, with a centre guard after
    /// index 5. It ends with the end guard and any add-on. Guards pass true to DrawPattern and
    /// digits pass false, and the left and right halves use different layout strings.
    /// </summary>
    private void DrawUpcABars(Graphics graphics)
    {
      string text1 = StringDecoder.Decode("");
      string text2 = StringDecoder.Decode("");
      string[][] text3;
      int i2 = 0;
      // The lead-in gap is the textFont width of the character at index 1 of EncodedData.
      float hq = this.MeasureTextWidth(graphics, this.textFont, this.EncodedData.ToString().Substring(1, 1));
      this.CurrentX += hq;
      text1 = StringDecoder.Decode("8-8");
      text2 = StringDecoder.Decode("444");
      this.DrawPattern(graphics, text1, text2, true);
      for (int iy = 0; iy <= (this.EncodedData.Length - 1); iy++)
      {
        if ((iy <= 5))
        {
          text3 = this.LeftTableA;
          text1 = StringDecoder.Decode("-8-8");
        }
        else
        {
          text3 = this.RightTableC;
          text1 = StringDecoder.Decode("8-8-");
        }
        i2 = this.IndexOfSymbol(text3, this.EncodedData.ToString().Substring(iy, 1));
        text2 = text3[i2][1];
        this.DrawPattern(graphics, text1, text2, false);
        // The centre guard follows the sixth digit, so it is drawn inside the loop rather than
        // after it.
        if ((iy == 5))
        {
          text1 = StringDecoder.Decode("-8-8-");
          text2 = StringDecoder.Decode("44444");
          this.DrawPattern(graphics, text1, text2, true);
        }
      }
      text1 = StringDecoder.Decode("8-8");
      text2 = StringDecoder.Decode("444");
      this.DrawPattern(graphics, text1, text2, true);
      // At most one add-on is drawn; the two-digit one is chosen if both flags are set.
      if (this.HasTwoDigitAddOn)
      {
        this.DrawTwoDigitAddOn(graphics);
      }
      else if (this.HasFiveDigitAddOn)
      {
        this.DrawFiveDigitAddOn(graphics);
      }
    }
    /// <summary>
    /// Expands 6-, 7- or 8-digit input through ExpandUpcE into the longer form. The length then
    /// sets the add-on flags and AddOnCode and decides whether the check digit of the first 11
    /// digits is added to CheckCharacter. Finally, characters 1 to 5 and 6 to 10 are compressed
    /// back into the short form in EncodedData, which is copied into DisplayText.
    /// </summary>
    private void ParseUpcE()
    {
      int i2;
      for (i2 = 0; i2 <= (this.InputData.Length - 1); i2++)
      {
        if (!char.IsNumber(this.InputData, i2))
        {
          this.HasFiveDigitAddOn = false;
          this.HasTwoDigitAddOn = false;
          this.AddOnCode = StringDecoder.Decode("");
          this.errorState.SetText(StringDecoder.Decode(""));
          return;
        }
      }
      if ((this.InputData.Length == 6))
      {
        // Six-digit input gets a decoded one-character prefix before expansion; eight-digit input
        // drops its last character.
        this.InputData = this.ExpandUpcE(StringDecoder.Decode("j") + this.InputData);
      }
      else if ((this.InputData.Length == 7))
      {
        this.InputData = this.ExpandUpcE(this.InputData);
      }
      else if ((this.InputData.Length == 8))
      {
        this.InputData = this.ExpandUpcE(this.InputData.Substring(0, 7));
      }
      // After expansion, the same length rules as ParseUpcA apply, but rejected input returns
      // without clearing EncodedData, DisplayText or CheckCharacter.
      if (((this.InputData.Length < 11) || (this.InputData.Length > 0x11)))
      {
        this.HasFiveDigitAddOn = false;
        this.HasTwoDigitAddOn = false;
        this.AddOnCode = StringDecoder.Decode("");
        this.errorState.SetText(StringDecoder.Decode(""));
        return;
      }
      if ((this.InputData.Length == 11))
      {
        this.HasFiveDigitAddOn = false;
        this.HasTwoDigitAddOn = false;
        // CheckCharacter is appended to with += rather than assigned, so whatever it holds on
        // entry stays in front of the new digit; EncodedData is built the same way below.
        this.CheckCharacter += this.CalculateCheckDigit(this.InputData);
      }
      else if ((this.InputData.Length == 12))
      {
        this.HasFiveDigitAddOn = false;
        this.HasTwoDigitAddOn = false;
        this.CheckCharacter += this.CalculateCheckDigit(this.InputData.Substring(0, 11));
      }
      else if ((this.InputData.Length == 13))
      {
        this.CheckCharacter += this.CalculateCheckDigit(this.InputData.Substring(0, 11));
        this.HasFiveDigitAddOn = false;
        this.HasTwoDigitAddOn = true;
        this.AddOnCode = this.InputData.Substring(11, 2);
      }
      else if ((this.InputData.Length == 14))
      {
        this.HasTwoDigitAddOn = true;
        this.CheckCharacter += this.CalculateCheckDigit(this.InputData.Substring(0, 11));
        this.AddOnCode = this.InputData.Substring(12, 2);
        this.HasFiveDigitAddOn = false;
      }
      else if ((this.InputData.Length == 15))
      {
        this.HasTwoDigitAddOn = false;
        this.HasFiveDigitAddOn = false;
        this.AddOnCode = StringDecoder.Decode("");
        this.errorState.SetText(StringDecoder.Decode(""));
        return;
      }
      else if ((this.InputData.Length == 16))
      {
        this.HasFiveDigitAddOn = true;
        this.AddOnCode = this.InputData.Substring(11, 5);
        this.HasTwoDigitAddOn = false;
        this.CheckCharacter += this.CalculateCheckDigit(this.InputData.Substring(0, 11));
      }
      else if ((this.InputData.Length == 17))
      {
        this.HasFiveDigitAddOn = true;
        this.HasTwoDigitAddOn = false;
        this.AddOnCode = this.InputData.Substring(12, 5);
        this.CheckCharacter += this.CalculateCheckDigit(this.InputData.Substring(0, 11));
      }
      string text1 = StringDecoder.Decode("");
      string text2 = StringDecoder.Decode("");
      // text1 holds characters 1 to 5 and text2 characters 6 to 10 of the expanded input. The
      // tests below pick the first of four compression layouts whose condition on the tail of
      // text1 matches, and each layout starts with the character at index 0.
      text1 = this.InputData.Substring(1, 5);
      text2 = this.InputData.Substring(6, 5);
      if (((text1.Substring(2, 3) == StringDecoder.Decode("jjj")) || (text1.Substring(2, 3) == StringDecoder.Decode("kjj")) || (text1.Substring(2, 3) == StringDecoder.Decode("hjj"))))
      {
        // First layout: the first two characters of text1, the last three of text2, then the third
        // character of text1.
        this.EncodedData += this.InputData.Substring(0, 1);
        this.EncodedData += text1.Substring(0, 2);
        this.EncodedData += text2.Substring(2, 3);
        this.EncodedData += text1.Substring(2, 1);
      }
      else if ((((text1.Substring(2, 3) == StringDecoder.Decode("ijj")) || (text1.Substring(2, 3) == StringDecoder.Decode("njj")) || (text1.Substring(2, 3) == StringDecoder.Decode("ojj"))) || ((text1.Substring(2, 3) == StringDecoder.Decode("ljj")) || (text1.Substring(2, 3) == StringDecoder.Decode("mjj")) || (text1.Substring(2, 3) == StringDecoder.Decode("bjj")) || (text1.Substring(2, 3) == StringDecoder.Decode("cjj")))))
      {
        // Second layout: the first three characters of text1, the last two of text2, and a decoded
        // one-character suffix.
        this.EncodedData += this.InputData.Substring(0, 1);
        this.EncodedData += text1.Substring(0, 3);
        this.EncodedData += text2.Substring(3, 2);
        this.EncodedData += StringDecoder.Decode("i");
      }
      else if ((((text1.Substring(3, 2) == StringDecoder.Decode("kj")) || (text1.Substring(3, 2) == StringDecoder.Decode("hj")) || (text1.Substring(3, 2) == StringDecoder.Decode("ij"))) || ((text1.Substring(3, 2) == StringDecoder.Decode("nj")) || (text1.Substring(3, 2) == StringDecoder.Decode("oj")) || (text1.Substring(3, 2) == StringDecoder.Decode("lj")) || (text1.Substring(3, 2) == StringDecoder.Decode("mj")) || (text1.Substring(3, 2) == StringDecoder.Decode("bj")) || (text1.Substring(3, 2) == StringDecoder.Decode("cj")))))
      {
        // Third layout: the first four characters of text1, the last character of text2, and a
        // different decoded suffix.
        this.EncodedData += this.InputData.Substring(0, 1);
        this.EncodedData += text1.Substring(0, 4);
        this.EncodedData += text2.Substring(4, 1);
        this.EncodedData += StringDecoder.Decode("n");
      }
      else if ((text1.Substring(4, 1) != StringDecoder.Decode("j")))
      {
        this.EncodedData += this.InputData.Substring(0, 1);
        this.EncodedData += text1;
        this.EncodedData += text2.Substring(4, 1);
      }
      // DisplayText receives the compressed form, not the expanded input.
      this.DisplayText.Append(this.EncodedData.ToString());
    }
    /// <summary>
    /// Splits all-digit input of 12 to 18 characters, except 16, into a 12-digit main part with a
    /// computed check digit and an optional add-on. Lengths 12 and 13 take no add-on, 14 and 15 a
    /// two-digit one, and 17 and 18 a five-digit one. At 13, 15 and 18 the character at index 12 is
    /// skipped, so a supplied check digit is replaced by the computed one. Any other input resets
    /// the fields and sets an error text.
    /// </summary>
    private void ParseEan13()
    {
      int i2;
      for (i2 = 0; i2 <= (this.InputData.Length - 1); i2++)
      {
        if (!char.IsNumber(this.InputData, i2))
        {
          this.EncodedData = StringDecoder.Decode("");
          this.DisplayText = null;
          this.CheckCharacter = StringDecoder.Decode("");
          this.HasFiveDigitAddOn = false;
          this.HasTwoDigitAddOn = false;
          this.AddOnCode = StringDecoder.Decode("");
          this.errorState.SetText(StringDecoder.Decode(""));
          return;
        }
      }
      if ((((this.InputData.Length < 12) || (this.InputData.Length > 0x12)) || (this.InputData.Length == 16)))
      {
        this.EncodedData = StringDecoder.Decode("");
        this.DisplayText = null;
        this.CheckCharacter = StringDecoder.Decode("");
        this.HasFiveDigitAddOn = false;
        this.HasTwoDigitAddOn = false;
        this.AddOnCode = StringDecoder.Decode("");
        this.errorState.SetText(StringDecoder.Decode(""));
      }
      else if ((this.InputData.Length == 12))
      {
        this.EncodedData = this.InputData.Substring(0, 12);
        this.DisplayText.Append(this.InputData, 0, 12);
        this.HasFiveDigitAddOn = false;
        this.HasTwoDigitAddOn = false;
        this.AddOnCode = StringDecoder.Decode("");
        this.CheckCharacter = this.CalculateCheckDigit(this.EncodedData);
      }
      else if ((this.InputData.Length == 13))
      {
        this.EncodedData = this.InputData.Substring(0, 12);
        this.DisplayText.Append(this.InputData, 0, 12);
        this.HasFiveDigitAddOn = false;
        this.HasTwoDigitAddOn = false;
        this.AddOnCode = StringDecoder.Decode("");
        this.CheckCharacter = this.CalculateCheckDigit(this.EncodedData);
      }
      else if ((this.InputData.Length == 14))
      {
        this.EncodedData = this.InputData.Substring(0, 12);
        this.HasTwoDigitAddOn = true;
        this.DisplayText.Append(this.InputData, 0, 12);
        this.AddOnCode = this.InputData.Substring(12, 2);
        this.HasFiveDigitAddOn = false;
        this.CheckCharacter = this.CalculateCheckDigit(this.EncodedData);
      }
      else if ((this.InputData.Length == 15))
      {
        this.EncodedData = this.InputData.Substring(0, 12);
        this.HasTwoDigitAddOn = true;
        this.DisplayText.Append(this.InputData, 0, 12);
        // Fifteen digits take the add-on from indices 13 and 14, skipping index 12.
        this.AddOnCode = this.InputData.Substring(13, 2);
        this.HasFiveDigitAddOn = false;
        this.CheckCharacter = this.CalculateCheckDigit(this.EncodedData);
      }
      else if ((this.InputData.Length == 16))
      {
        this.EncodedData = StringDecoder.Decode("");
        this.HasFiveDigitAddOn = false;
        this.DisplayText = null;
        this.AddOnCode = StringDecoder.Decode("");
        this.HasTwoDigitAddOn = false;
        this.errorState.SetText(StringDecoder.Decode(""));
      }
      else if ((this.InputData.Length == 17))
      {
        this.EncodedData = this.InputData.Substring(0, 12);
        this.HasFiveDigitAddOn = true;
        this.HasTwoDigitAddOn = false;
        this.DisplayText.Append(this.InputData, 0, 12);
        this.AddOnCode = this.InputData.Substring(12, 5);
        this.CheckCharacter = this.CalculateCheckDigit(this.EncodedData);
      }
      else if ((this.InputData.Length == 18))
      {
        this.EncodedData = this.InputData.Substring(0, 12);
        this.HasFiveDigitAddOn = true;
        this.HasTwoDigitAddOn = false;
        this.DisplayText.Append(this.InputData, 0, 12);
        // Eighteen digits take a five-digit add-on from indices 13 to 17.
        this.AddOnCode = this.InputData.Substring(13, 5);
        this.CheckCharacter = this.CalculateCheckDigit(this.EncodedData);
      }
    }
    /// <summary>
    /// Draws EncodedData as a 13-character symbol: start guard, digit 1 from LeftTableB, and digits
    /// 2 to 6 from LeftTableB or LeftTableAlt according to the parity pattern picked by digit 0.
    /// Then come the centre guard, digits 7 to 12 from RightTableB, the end guard and any add-on.
    /// Digit 0 gets no bars of its own; it selects the parity pattern and sets the lead-in gap.
    /// </summary>
    private void DrawEan13(Graphics graphics)
    {
      string text1 = StringDecoder.Decode("");
      string text2 = StringDecoder.Decode("");
      int i2 = 0;
      string[][] text3 = this.LeftTableB;
      float hq = this.MeasureTextWidth(graphics, this.textFont, this.EncodedData.ToString().Substring(0, 1));
      // The lead-in is the textFont width of digit 0 plus one module, which leaves room to the
      // left of the start guard.
      this.CurrentX += hq + this.ModuleWidth;
      text1 = StringDecoder.Decode("8-8");
      text2 = StringDecoder.Decode("444");
      this.DrawPattern(graphics, text1, text2, true);
      // Digit 0, converted to an int, indexes ParityPatterns, so a leading 5 selects
      // ParityPatterns[5]; a non-digit there makes Convert.ToInt32 throw.
      string text4 = this.ParityPatterns[Convert.ToInt32(this.EncodedData.ToString().Substring(0, 1))];
      text1 = StringDecoder.Decode("-8-8");
      i2 = this.IndexOfSymbol(this.LeftTableB, this.EncodedData.ToString().Substring(1, 1));
      text2 = this.LeftTableB[i2][1];
      this.DrawPattern(graphics, text1, text2, false);
      for (int iy = 2; iy < 12; iy++)
      {
        if ((iy <= 6))
        {
          text3 = this.LeftTableB;
          // Character iy - 2 of the parity string controls digit iy, so digits 2 to 6 read parity
          // characters 0 to 4; a character equal to the decoded string switches that digit to
          // LeftTableAlt.
          if ((text4.Substring(iy - 2, 1) == StringDecoder.Decode("\u0018")))
          {
            text3 = this.LeftTableAlt;
          }
          text1 = StringDecoder.Decode("-8-8");
        }
        else
        {
          text3 = this.RightTableB;
          text1 = StringDecoder.Decode("8-8-");
        }
        i2 = this.IndexOfSymbol(text3, this.EncodedData.ToString().Substring(iy, 1));
        text2 = text3[i2][1];
        this.DrawPattern(graphics, text1, text2, false);
        if ((iy == 6))
        {
          text1 = StringDecoder.Decode("-8-8-");
          text2 = StringDecoder.Decode("44444");
          this.DrawPattern(graphics, text1, text2, true);
        }
      }
      text3 = this.RightTableB;
      text1 = StringDecoder.Decode("8-8-");
      // The digit at index 12 is drawn outside the loop, so EncodedData must hold at least 13
      // characters or Substring throws ArgumentOutOfRangeException.
      i2 = this.IndexOfSymbol(text3, this.EncodedData.ToString().Substring(12, 1));
      text2 = text3[i2][1];
      this.DrawPattern(graphics, text1, text2, false);
      text1 = StringDecoder.Decode("8-8");
      text2 = StringDecoder.Decode("444");
      this.DrawPattern(graphics, text1, text2, true);
      if (this.HasTwoDigitAddOn)
      {
        this.DrawTwoDigitAddOn(graphics);
      }
      else if (this.HasFiveDigitAddOn)
      {
        this.DrawFiveDigitAddOn(graphics);
      }
    }
    /// <summary>
    /// Applies the same scheme to a 7-digit main part. Lengths 7 and 8 take no add-on, 9 and 10 a
    /// two-digit one, and 12 and 13 a five-digit one. At 8, 10 and 13 the character at index 7 is
    /// skipped, and the check digit always comes from the first seven digits. Lengths below 7,
    /// above 13, or exactly 11 reset the fields and set an error text.
    /// </summary>
    private void ParseEan8()
    {
      int i2;
      for (i2 = 0; i2 <= (this.InputData.Length - 1); i2++)
      {
        if (!char.IsNumber(this.InputData, i2))
        {
          this.EncodedData = StringDecoder.Decode("");
          this.DisplayText = null;
          this.CheckCharacter = StringDecoder.Decode("");
          this.HasFiveDigitAddOn = false;
          this.HasTwoDigitAddOn = false;
          this.AddOnCode = StringDecoder.Decode("");
          this.errorState.SetText(StringDecoder.Decode(""));
          return;
        }
      }
      if ((((this.InputData.Length < 7) || (this.InputData.Length > 13)) || (this.InputData.Length == 11)))
      {
        this.EncodedData = StringDecoder.Decode("");
        this.DisplayText = null;
        this.CheckCharacter = StringDecoder.Decode("");
        this.AddOnCode = StringDecoder.Decode("");
        this.HasFiveDigitAddOn = false;
        this.HasTwoDigitAddOn = false;
        this.errorState.SetText(StringDecoder.Decode(""));
      }
      else if ((this.InputData.Length == 7))
      {
        this.CheckCharacter = this.CalculateCheckDigit(this.InputData);
        this.DisplayText.Append(this.InputData);
        this.EncodedData = this.InputData;
        this.HasFiveDigitAddOn = false;
        this.HasTwoDigitAddOn = false;
        this.AddOnCode = StringDecoder.Decode("");
      }
      else if ((this.InputData.Length == 8))
      {
        this.CheckCharacter = this.CalculateCheckDigit(this.InputData.Substring(0, 7));
        this.DisplayText.Append(this.InputData, 0, 7);
        this.EncodedData = this.InputData.Substring(0, 7);
        this.HasFiveDigitAddOn = false;
        this.HasTwoDigitAddOn = false;
        this.AddOnCode = StringDecoder.Decode("");
      }
      else if ((this.InputData.Length == 9))
      {
        this.CheckCharacter = this.CalculateCheckDigit(this.InputData.Substring(0, 7));
        this.DisplayText.Append(this.InputData, 0, 7);
        this.EncodedData = this.InputData.Substring(0, 7);
        this.HasFiveDigitAddOn = false;
        this.HasTwoDigitAddOn = true;
        // Nine digits such as "123456712" give main part "1234567" and add-on "12".
        this.AddOnCode = this.InputData.Substring(7, 2);
      }
      else if ((this.InputData.Length == 10))
      {
        this.CheckCharacter = this.CalculateCheckDigit(this.InputData.Substring(0, 7));
        this.DisplayText.Append(this.InputData, 0, 7);
        this.EncodedData = this.InputData.Substring(0, 7);
        this.HasFiveDigitAddOn = false;
        this.HasTwoDigitAddOn = true;
        // Ten digits skip index 7, so "1234567012" gives add-on "12".
        this.AddOnCode = this.InputData.Substring(8, 2);
      }
      else if ((this.InputData.Length == 12))
      {
        this.CheckCharacter = this.CalculateCheckDigit(this.InputData.Substring(0, 7));
        this.DisplayText.Append(this.InputData, 0, 7);
        this.EncodedData = this.InputData.Substring(0, 7);
        this.HasFiveDigitAddOn = true;
        this.HasTwoDigitAddOn = false;
        this.AddOnCode = this.InputData.Substring(7, 5);
      }
      else if ((this.InputData.Length == 13))
      {
        this.CheckCharacter = this.CalculateCheckDigit(this.InputData.Substring(0, 7));
        this.DisplayText.Append(this.InputData, 0, 7);
        this.EncodedData = this.InputData.Substring(0, 7);
        this.HasFiveDigitAddOn = true;
        this.HasTwoDigitAddOn = false;
        // Thirteen digits skip index 7 and take the five-digit add-on from indices 8 to 12.
        this.AddOnCode = this.InputData.Substring(8, 5);
      }
    }

  }
}
