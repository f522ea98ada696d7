/*
 * Static helpers behind text layout. ComposeUnits measures atoms with the fonts of their styles
 * and groups them into words made of same-style bricks, separators and images. The line composer
 * calls AdjustLine as each line closes to fit its images, and Align then sets each line's indent
 * and the extra widths used for justification. Helper is used while drawing to switch font, brush
 * and hyperlink only when they change, and it applies the same size reduction as ComposeUnits so
 * the painted text matches what was measured.
 */
using System;
using System.Drawing;

using System.Drawing.Drawing2D;

using Obmevel.Drawing.Layout.Text.Atoms;
using Obmevel.Drawing.Layout.Text.Blocks;

namespace Obmevel.Drawing.Layout.Text
{
    public class Utils
    {
        /// <summary>
        /// Sets the font on graphics at each style change and reads metrics from it, so graphics is
        /// left with the font set for the last style seen.
        /// </summary>
        public static UnitCollection ComposeUnits(AtomCollection atoms, IGraphics graphics)
        {
            UnitCollection units = new UnitCollection();
        
            Word  word  = null;
            Brick brick = null;

            float ascent  = 0f;
            float descent = 0f;
            float height  = 0f;

            Style     style     = null;
            Hyperlink hyperlink = null;

            for (int atomno = 0, atoms_no = atoms.Size; atomno < atoms_no; atomno++)
            {
                Atom atom = atoms[atomno];

                switch (atom.Type)
                {
                    case AtomType.Char:
                    {
                        CharAtom atom_ch = (CharAtom)atom;

                        // True only on the atom where the style changed, which starts a new brick
                        // even in the middle of a word.
                        bool font_refresh = false;

                        if (style != atom_ch.Style)
                        {
                            style = atom_ch.Style;
                            if (style == null) style = Text.DefaultStyle;
                        
                            LocalFont localfont = style.LocalFont;
                            Font  font = style.Font;
                            
                            if (localfont != null)
                            {
                                graphics.LocalFont = localfont;
                            }
                            else
                            {
                                graphics.Font  = font;
                            }

                            graphics.CharSpacing = style.CharSpacing;

                            // Ascent, descent and height are read before any size change, so they
                            // describe the full-size font.
                            FontMetrics metrics = graphics.FontMetrics;
                            ascent  = metrics.Ascent;
                            descent = metrics.Descent;
                            height  = metrics.Height;
                        
                            // For a non-normal variant, character widths are measured with a font
                            // 5 points smaller, and at least 1. A subscript's ascent becomes the
                            // smaller font's height minus the full descent: ascent 10, descent 3
                            // and small height 9 give 6, which lowers it on the baseline. Other
                            // variants keep the full ascent, so the smaller text sits at the top
                            // of the full-size box.
                            if (style.FontVariant != FontVariant.Normal)
                            {
                                if (localfont != null)
                                {
                                    float size = localfont.Size - 5f;
                                    if (size <= 0) size = 1;
                                    graphics.LocalFont = new LocalFont(localfont.Name, size, localfont.Style);
                                }
                                else
                                {
                                    float size = font.Size - 5f;
                                    if (size <= 0) size = 1;
                                    graphics.Font = new Font(font.Name, size, font.Style);
                                }

                                if (style.FontVariant == FontVariant.Subscript)
                                {
                                    ascent = graphics.FontMetrics.Height - descent;
                                }
                            }

                            font_refresh = true;
                        }

                        // Measured after the font and character spacing are set, so the spacing
                        // affects the width.
                        float width = graphics.CharWidth(atom_ch.Char);
                       
                        Separator unit = null;

                        // Only these four characters become separators; every other character
                        // joins a word.
                        switch (atom_ch.Char)
                        {
                            case ' ' : unit = new SpaceSeparator(); break;
                            case '\t': unit = new TabSeparator();   break;
                            case '\r': unit = new EOLSeparator();   break;
                            case '\n': unit = new EOPSeparator();   break;  
                        }

                        if (unit != null)
                        {
                            hyperlink      = atom_ch.Hyperlink;
                            unit.Width     = width;
                            unit.Height    = height;
                            unit.Ascent    = ascent;
                            unit.Style     = style;
                            unit.Hyperlink = hyperlink;

                            // A nonzero word or tab spacing replaces the measured width; line and
                            // paragraph ends get a fixed width of 10.
                            switch (unit.Subtype)
                            {
                                case SeparatorType.Space: if (style.WordSpacing != 0) unit.Width = style.WordSpacing; break;
                                case SeparatorType.Tab:   if (style.TabSpacing  != 0) unit.Width = style.TabSpacing;  break;
                                case SeparatorType.EOL:   unit.Width = 10; break;
                                case SeparatorType.EOP:   unit.Width = 10; break;
                            }

                            units.Add(unit);

                            // A separator ends the current word, so the next character starts a
                            // new one.
                            word  = null;
                            brick = null;
                        }
                        else
                        {
                            // A new brick starts for a new word, a style change or a hyperlink
                            // change. The word's ascent and height grow to the largest of its
                            // bricks.
                            if ((word == null) ||
                                (font_refresh == true) || 
                                (hyperlink != atom_ch.Hyperlink))
                            {
                                hyperlink = atom_ch.Hyperlink;

                                if (word == null)
                                {
                                    word = new Word();
                                    units.Add(word);
                                }

                                brick = new Brick();

                                brick.Ascent    = ascent;
                                brick.Height    = height;
                                brick.Style     = style;
                                brick.Hyperlink = hyperlink;
                             
                                if (word.Ascent < ascent)
                                {
                                    word.Ascent = ascent;
                                }
                                   
                                if (word.Height < height)
                                {
                                    word.Height = height; 
                                }

                                word.Bricks.Add(brick);
                            }

                            // Word and brick widths are running sums of the character widths.
                            word.Width  += width;
                            brick.Width += width;

                            brick.Text.Add((atom_ch).Char);
                        }


                        break;
                    }

                    case AtomType.Image:
                    {
                        ImageAtom atom_im = (ImageAtom)atom;
                        
                        Obmevel.Drawing.Layout.Text.Blocks.Image image = new Obmevel.Drawing.Layout.Text.Blocks.Image();

                        hyperlink = atom_im.Hyperlink;
                    
                        // A size of 0 or less falls back to the image's pixel size converted to
                        // points.
                        if (atom_im.Width > 0)
                        {
                            image.Width = atom_im.Width;
                        }
                        else
                        {
                            image.Width = Obmevel.Utils.Converter.PixelsToPoints(atom_im.InternalImage.Width);
                        }

                        if (atom_im.Height > 0)
                        {
                            image.Height = atom_im.Height;
                        }
                        else
                        {
                            image.Height = Obmevel.Utils.Converter.PixelsToPoints(atom_im.InternalImage.Height);
                        }

                        // AdjustLine later sets this to the image's offset from the line top.
                        image.Ascent = 0;
                        image.Hyperlink = hyperlink;
                        image.InternalImage = atom_im.InternalImage;
                        image.Alignment = atom_im.Alignment;

                        units.Add(image);

                        word  = null;
                        brick = null;

                        break;
                    }
                }
                
            }

            return units;
        }

        /// <summary>
        /// Makes room for the images on a closing line and places them. line_height is the tallest
        /// image or, if it is larger, the text ascent. The new ascent is the largest of the text
        /// ascent and each image's bottom (line_height) or middle ((line_height + ascent) / 2), and
        /// the text descent is kept below it. Example: ascent 10, height 13 and a 30-point bottom
        /// image give ascent 30, height 33 and image offset 0.
        /// </summary>
        public static void AdjustLine(Line line, ImageCollection images)
        {
            if (images.Size == 0) return;
            
            float line_height  = 0f;
            float shift = 0f;
            
            for (int n = 0, l = images.Size; n < l; n++)
            {
                Blocks.Image image = images[n];
                
                if (line_height < image.Height)
                {
                   line_height = image.Height;
                }
            }

            // When every image is shorter than the text ascent, the baseline stays and
            // bottom-aligned images end on it: an 8-point image with ascent 10 gets offset 2.
            if (line_height < line.Ascent)
            {
                line_height = line.Ascent;
                shift = line.Ascent;
            }
            else
            {
               for (int n = 0, l = images.Size; n < l; n++)
               {
                  Blocks.Image image = images[n];
                  
                  float h = 0;
                  
                  switch (image.Alignment)
                  { 
                     case ImageAlignment.Middle: h = (line_height + line.Ascent) / 2; break;
                     case ImageAlignment.Bottom: h = line_height;  break;

                  }
                  
                  if (shift < h)
                  {
                      shift = h;
                  }
               }
            }

            // The text descent is taken before the ascent changes, so the height can keep it below
            // the new baseline.
            float descent = line.Height - line.Ascent;
            
            if (line.Ascent < shift)
            {
               line.Ascent = shift;
            }
            
            if (line.Height < line_height)
            {
               line.Height = line_height;
            }
            
            if (line.Ascent + descent > line.Height)
            {
                line.Height = line.Ascent + descent;
            }
                  
            
            // Each image's Ascent becomes its top offset from the line top within line_height;
            // negative offsets are clamped to 0.
            for (int n = 0, l = images.Size; n < l; n++)
            {
               Blocks.Image image = images[n];
               
               switch (image.Alignment)
               {
                  case ImageAlignment.Top   : image.Ascent = 0; break;
                  case ImageAlignment.Middle: image.Ascent = (line_height - image.Height) / 2; break;
                  case ImageAlignment.Bottom: image.Ascent = (line_height - image.Height); break;
                   
               }

               if (image.Ascent < 0)
               {
                  image.Ascent = 0;
               }
            }

            // Emptied so the next line starts with no images.
            images.Clear();
        }

        /// <summary>
        /// One Helper serves one Draw pass and remembers the open hyperlink, so adjacent units with
        /// the same link share it.
        /// </summary>
        public class Helper
        {
            private Hyperlink _hyperlink;

            public Helper()
            {
                _hyperlink = null;
            }

            public void Update(IGraphics graphics, Style style, Hyperlink hyperlink)    
            {
                if (style == null)
                {
                    style = Text.DefaultStyle;
                }

                LocalFont localfont = style.LocalFont;
                Font  font = style.Font;
                
                // Non-normal variants are reduced by 5 points, and at least to 1, exactly as
                // ComposeUnits measured them.
                if (style.FontVariant == FontVariant.Normal)
                {                    
                    if (localfont != null)
                    {
                        graphics.LocalFont = localfont;
                    }
                    else
                    {
                        graphics.Font  = font;
                    }
                }
                else
                {
                    if (localfont != null)
                    {
                        float size = localfont.Size - 5f;
                        if (size <= 0) size = 1;
                        graphics.LocalFont = new LocalFont(localfont.Name, size, localfont.Style);
                    }
                    else
                    {
                        float size = font.Size - 5f;
                        if (size <= 0) size = 1;
                        graphics.Font = new Font(font.Name, size, font.Style);
                    }
                }

                // On a change, the open link is closed and, if the new one is not null, another is
                // started; the caller closes the last one.
                if (_hyperlink != hyperlink)
                {
                    _hyperlink = hyperlink;

                    if (graphics.HyperlinkStarted)
                    {
                        graphics.EndHyperlink();
                    }
                    
                    if (_hyperlink != null)
                    {
                        graphics.StartHyperlink(_hyperlink.HRef);
                    }
                }

                graphics.Brush = style.Brush;
                graphics.CharSpacing = style.CharSpacing;              
            }

        }

        public static void Align(LineCollection lines, float width, Indents indents, TextAlignment alignment, bool first, bool last)
        {
            if (lines == null)
            {
                return;
            }

            if (lines.Size == 0)
            {
                return;
            }

            // Extra widths are cleared first so that aligning again does not add to earlier
            // values. An unknown alignment stops after this step and leaves the line indents
            // untouched.
            for (int lineno = 0, lines_no = lines.Size; lineno < lines_no; lineno++)
            {
                Line line = lines[lineno]; 
                UnitCollection units = line.Units;

                for (int unitno = 0, units_no = units.Size; unitno < units_no; unitno++)
                {                    
                    Unit unit = units[unitno];
                    unit.ExtraWidth = 0f;
                }
            }

            // Width left for the line contents once the indents are removed.
            float actwidth = width;
            
            if (indents != null)
            {
                actwidth -= indents.Left + indents.Right;
            }

            switch (alignment)
            {
                default: return;

                case TextAlignment.Left:
                {
                    for (int lineno = 0, lines_no = lines.Size; lineno < lines_no; lineno++)
                    {
                        Line line = lines[lineno]; 
                        line.Indent = 0f;

                        if (indents != null)
                        {
                            line.Indent += indents.Left;
                            if (first && (lineno == 0)) line.Indent += indents.First;
                        }
                    }

                    break;
                }

                case TextAlignment.Center:
                {
                    for (int lineno = 0, lines_no = lines.Size; lineno < lines_no; lineno++)
                    {
                        Line line = lines[lineno]; 
                        // Centers ActiveWidth, so trailing spaces do not shift the line.
                        line.Indent = (actwidth - line.ActiveWidth) / 2f;

                        if (indents != null)
                        {
                            line.Indent += indents.Left;
                            if (first && (lineno == 0)) line.Indent += indents.First;
                        }
                    }

                    break;
                }

                case TextAlignment.Right:
                {
                    for (int lineno = 0, lines_no = lines.Size; lineno < lines_no; lineno++)
                    {
                        Line line = lines[lineno]; 
                        // Example: actwidth 200, ActiveWidth 150 and left indent 10 give Indent
                        // 60.
                        line.Indent = actwidth - line.ActiveWidth;
                        
                        if (indents != null)
                        {
                            line.Indent += indents.Left;
                            if (first && (lineno == 0)) line.Indent += indents.First;
                        }
                    }

                    break;
                }

                case TextAlignment.Justify:
                {
                    // lineno is advanced before the checks, so lineno == lines_no marks the final
                    // line and lineno == 1 marks the first.
                    for (int lineno = 0, lines_no = lines.Size; lineno < lines_no; )
                    {
                        Line line = lines[lineno];

                        lineno++;

                        // Lines closed by an end-of-line separator keep their natural spacing.
                        if (!line.Wrapped)
                        {
                            if ((!last) || (lineno != lines_no))
                            {
                                UnitCollection units = line.Units;
                                int actno = line.ActiveCount - 1;
                           
                                // The free space is shared by the first ActiveCount - 1 units,
                                // words as well as separators. Example: actwidth 100, ActiveWidth
                                // 85 and ActiveCount 3 give 7.5 to units 0 and 1; a line with one
                                // active unit gets nothing.
                                if (actno > 0)
                                {
                                    float w = (actwidth - line.ActiveWidth) / actno;

                                    for (int unitno = 0; unitno < actno; unitno++)
                                    {                    
                                        Unit unit = units[unitno];
                                        unit.ExtraWidth = w;
                                    }
                                }
                            }
                        }

                        line.Indent = 0f;

                        if (indents != null)
                        {
                            line.Indent += indents.Left;
                            if (first && (lineno == 1)) line.Indent += indents.First;
                        }
                    }

                    break;
                }
            }
        }
    }
}
