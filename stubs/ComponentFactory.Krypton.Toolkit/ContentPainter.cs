// Stands in for the ComponentFactory Krypton Toolkit: lays out and draws the image and texts of its labels, buttons and headers.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// Font, colour and alignments of one piece of content, taken from the first palette that
    /// sets each value, else from the control's defaults. The extra text has a font of its own.
    /// </summary>
    internal struct ContentStyle
    {
        public Font Font, ExtraFont;
        public Color Color;
        public PaletteRelativeAlign TextH, TextV, MultiLineH, ImageH, ImageV;

        public static ContentStyle Resolve(Font font, Color color, PaletteRelativeAlign textH, params PaletteContent[] contents)
        {
            var style = new ContentStyle
            {
                Font = font, ExtraFont = font, Color = color, TextH = textH, TextV = PaletteRelativeAlign.Center,
                MultiLineH = PaletteRelativeAlign.Inherit, ImageH = PaletteRelativeAlign.Near, ImageV = PaletteRelativeAlign.Center
            };
            for (int i = contents.Length - 1; i >= 0; i--)
            {
                foreach (PaletteContentText text in new[] { contents[i].LongText, contents[i].ShortText })
                {
                    if (text.Font != null) style.Font = text.Font;
                    if (!text.Color1.IsEmpty) style.Color = text.Color1;
                    if (text.TextH != PaletteRelativeAlign.Inherit) style.TextH = text.TextH;
                    if (text.TextV != PaletteRelativeAlign.Inherit) style.TextV = text.TextV;
                    if (text.MultiLineH != PaletteRelativeAlign.Inherit) style.MultiLineH = text.MultiLineH;
                }
                if (contents[i].Image.ImageH != PaletteRelativeAlign.Inherit) style.ImageH = contents[i].Image.ImageH;
                if (contents[i].Image.ImageV != PaletteRelativeAlign.Inherit) style.ImageV = contents[i].Image.ImageV;
            }
            if (style.MultiLineH == PaletteRelativeAlign.Inherit)
                style.MultiLineH = style.TextH;
            return style;
        }
    }

    internal static class ContentPainter
    {
        private const int Gap = 3;
        private const TextFormatFlags Flags = TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding;

        /// <summary>
        /// The text, and under it the extra text in its own font, wrapped at the given width.
        /// </summary>
        private static Size MeasureText(string text, string extraText, ContentStyle style, int width)
        {
            Size textSize = string.IsNullOrEmpty(text) ? Size.Empty
                : TextRenderer.MeasureText(text, style.Font, new Size(int.MaxValue, int.MaxValue), Flags);
            if (string.IsNullOrEmpty(extraText))
                return textSize;
            Size extraSize = TextRenderer.MeasureText(extraText, style.ExtraFont, new Size(width, int.MaxValue), Flags | TextFormatFlags.WordBreak);
            return new Size(Math.Max(textSize.Width, extraSize.Width), textSize.Height + extraSize.Height);
        }

        public static Size Measure(Image image, string text, string extraText, ContentStyle style, int width = int.MaxValue)
        {
            Size imageSize = image == null ? Size.Empty : image.Size;
            bool beside = !imageSize.IsEmpty && style.ImageH != PaletteRelativeAlign.Center;
            Size textSize = MeasureText(text, extraText, style, beside ? width - imageSize.Width - Gap : width);
            if (textSize.IsEmpty) return imageSize;
            if (imageSize.IsEmpty) return textSize;
            if (style.ImageH == PaletteRelativeAlign.Center)
                return new Size(Math.Max(imageSize.Width, textSize.Width), imageSize.Height + Gap + textSize.Height);
            return new Size(imageSize.Width + Gap + textSize.Width, Math.Max(imageSize.Height, textSize.Height));
        }

        /// <summary>
        /// Draws the image and text as one block placed in the rectangle by the text alignments;
        /// the image stands left or right of the text, or above or below it when centred.
        /// </summary>
        public static void Draw(Graphics g, Rectangle rect, Image image, Color transparentColor, string text,
            string extraText, ContentStyle style, bool enabled)
        {
            Size block = Measure(image, text, extraText, style, rect.Width);
            int x = Align(rect.X, rect.Width, block.Width, style.TextH);
            int y = Align(rect.Y, rect.Height, block.Height, style.TextV);
            Rectangle textRect = new Rectangle(x, y, block.Width, block.Height);
            if (image != null)
            {
                Size size = image.Size;
                Rectangle imageRect;
                if (string.IsNullOrEmpty(text) && string.IsNullOrEmpty(extraText))
                    imageRect = new Rectangle(x, y, size.Width, size.Height);
                else if (style.ImageH == PaletteRelativeAlign.Center)
                {
                    bool below = style.ImageV == PaletteRelativeAlign.Far;
                    imageRect = new Rectangle(x + (block.Width - size.Width) / 2,
                        below ? y + block.Height - size.Height : y, size.Width, size.Height);
                    textRect = new Rectangle(x, below ? y : y + size.Height + Gap, block.Width, block.Height - size.Height - Gap);
                }
                else
                {
                    bool right = style.ImageH == PaletteRelativeAlign.Far;
                    imageRect = new Rectangle(right ? x + block.Width - size.Width : x,
                        y + (block.Height - size.Height) / 2, size.Width, size.Height);
                    textRect = new Rectangle(right ? x : x + size.Width + Gap, y, block.Width - size.Width - Gap, block.Height);
                }
                DrawImage(g, image, imageRect, transparentColor, enabled);
            }
            textRect.Width = Math.Max(0, Math.Min(textRect.Width, rect.Right - textRect.X));
            TextFormatFlags flags = Flags | TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;
            if (style.MultiLineH == PaletteRelativeAlign.Center) flags |= TextFormatFlags.HorizontalCenter;
            else if (style.MultiLineH == PaletteRelativeAlign.Far) flags |= TextFormatFlags.Right;
            Color color = enabled ? style.Color : SystemColors.GrayText;
            if (!string.IsNullOrEmpty(extraText))
            {
                int textHeight = MeasureText(text, null, style, 0).Height;
                TextRenderer.DrawText(g, extraText, style.ExtraFont, new Rectangle(textRect.X, textRect.Y + textHeight,
                    textRect.Width, textRect.Height - textHeight), color,
                    Flags | TextFormatFlags.WordBreak | (flags & (TextFormatFlags.HorizontalCenter | TextFormatFlags.Right)));
                textRect.Height = textHeight;
            }
            if (!string.IsNullOrEmpty(text))
                TextRenderer.DrawText(g, text, style.Font, textRect, color, flags);
        }

        public static void DrawImage(Graphics g, Image image, Rectangle rect, Color transparentColor, bool enabled)
        {
            if (!enabled)
                ControlPaint.DrawImageDisabled(g, image, rect.X, rect.Y, Color.Transparent);
            else if (transparentColor.IsEmpty || transparentColor.A == 0)
                g.DrawImage(image, rect);
            else
            {
                using (var attributes = new ImageAttributes())
                {
                    attributes.SetColorKey(transparentColor, transparentColor);
                    g.DrawImage(image, rect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                }
            }
        }

        /// <summary>
        /// A readable text colour on the given background.
        /// </summary>
        public static Color Contrast(Color back)
        {
            return back.GetBrightness() < 0.5f ? Color.White : Color.Black;
        }

        private static int Align(int start, int space, int size, PaletteRelativeAlign align)
        {
            if (align == PaletteRelativeAlign.Center) return start + (space - size) / 2;
            if (align == PaletteRelativeAlign.Far) return start + space - size;
            return start;
        }
    }
}
