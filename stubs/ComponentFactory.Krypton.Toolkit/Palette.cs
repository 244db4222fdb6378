// Stands in for the ComponentFactory Krypton Toolkit: the style enums, palette and value objects its designers set.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteMode { Global, ProfessionalSystem, Office2010Blue, Sparkle }

    public enum PaletteModeManager { ProfessionalSystem }

    public enum PaletteBackStyle
    {
        ButtonStandalone, ButtonAlternate, ContextMenuInner, ControlClient, ControlLight,
        FormMain, FormMainClientArea, PanelClient, PanelAlternate, PanelButtonGroupHeader, TabSelected
    }

    public enum LabelStyle { NormalControl, NormalPanel, BoldControl, BoldPanel, ItalicControl, TitleControl, TitlePanel, ToolTip }

    public enum ButtonStyle { Standalone, Alternate, BreadCrumb }

    public enum InheritBool { Inherit, False }

    public enum PaletteRelativeAlign { Inherit, Near, Center, Far }

    /// <summary>
    /// Base of the palette objects: a change of any value tells the owning control to redraw.
    /// </summary>
    public abstract class PaletteValues
    {
        private readonly Action changed;

        protected PaletteValues(Action changed)
        {
            this.changed = changed;
        }

        protected void Set<T>(ref T field, T value)
        {
            field = value;
            if (changed != null)
                changed();
        }
    }

    /// <summary>
    /// Background: Color1 alone fills, Color1 and Color2 make a top-down gradient. Empty colours
    /// leave the control's own background.
    /// </summary>
    public class PaletteBack : PaletteValues
    {
        private Color color1 = Color.Empty, color2 = Color.Empty;

        public PaletteBack(Action changed) : base(changed) { }

        public Color Color1 { get { return color1; } set { Set(ref color1, value); } }

        public Color Color2 { get { return color2; } set { Set(ref color2, value); } }

        public bool IsSet
        {
            get { return !color1.IsEmpty; }
        }

        /// <summary>
        /// Fills the rectangle with these colours; returns false when no colour is set.
        /// </summary>
        public bool Fill(Graphics g, Rectangle rect)
        {
            if (!IsSet || rect.Width <= 0 || rect.Height <= 0)
                return false;
            Color second = color2.IsEmpty ? color1 : color2;
            using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, color1, second, 90f))
                g.FillRectangle(brush, rect);
            return true;
        }
    }

    public class PaletteContentText : PaletteValues
    {
        private Color color1 = Color.Empty, color2 = Color.Empty;
        private Font font;
        private PaletteRelativeAlign textH, textV, multiLineH;

        public PaletteContentText(Action changed) : base(changed) { }

        public Color Color1 { get { return color1; } set { Set(ref color1, value); } }

        public Color Color2 { get { return color2; } set { Set(ref color2, value); } }

        public Font Font { get { return font; } set { Set(ref font, value); } }

        public PaletteRelativeAlign TextH { get { return textH; } set { Set(ref textH, value); } }

        public PaletteRelativeAlign TextV { get { return textV; } set { Set(ref textV, value); } }

        public PaletteRelativeAlign MultiLineH { get { return multiLineH; } set { Set(ref multiLineH, value); } }
    }

    public class PaletteContentImage : PaletteValues
    {
        private PaletteRelativeAlign imageH, imageV;

        public PaletteContentImage(Action changed) : base(changed) { }

        public PaletteRelativeAlign ImageH { get { return imageH; } set { Set(ref imageH, value); } }

        public PaletteRelativeAlign ImageV { get { return imageV; } set { Set(ref imageV, value); } }
    }

    /// <summary>
    /// How a control's content (image, text and extra text) is drawn.
    /// </summary>
    public class PaletteContent : PaletteValues
    {
        private InheritBool drawFocus;

        public PaletteContent(Action changed) : base(changed)
        {
            ShortText = new PaletteContentText(changed);
            LongText = new PaletteContentText(changed);
            Image = new PaletteContentImage(changed);
        }

        public PaletteContentText ShortText { get; private set; }

        public PaletteContentText LongText { get; private set; }

        public PaletteContentImage Image { get; private set; }

        public InheritBool DrawFocus { get { return drawFocus; } set { Set(ref drawFocus, value); } }
    }

    /// <summary>
    /// Background and content of one state of a button or header.
    /// </summary>
    public class PaletteTriple
    {
        public PaletteTriple(Action changed)
        {
            Back = new PaletteBack(changed);
            Content = new PaletteContent(changed);
        }

        public PaletteBack Back { get; private set; }

        public PaletteContent Content { get; private set; }
    }

    /// <summary>
    /// A header group's background and its primary header.
    /// </summary>
    public class PaletteHeaderGroup
    {
        public PaletteHeaderGroup(Action changed)
        {
            Back = new PaletteBack(changed);
            HeaderPrimary = new PaletteTriple(changed);
        }

        public PaletteBack Back { get; private set; }

        public PaletteTriple HeaderPrimary { get; private set; }
    }

    /// <summary>
    /// The values a label or button shows. Text is the owning control's own Text.
    /// </summary>
    public class ContentValues : PaletteValues
    {
        private readonly Control owner;
        private string extraText = string.Empty;
        private Image image;
        private Color imageTransparentColor = Color.Empty;

        public ContentValues(Control owner, Action changed) : base(changed)
        {
            this.owner = owner;
        }

        public string Text
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }

        public string ExtraText { get { return extraText; } set { Set(ref extraText, value ?? string.Empty); } }

        public Image Image { get { return image; } set { Set(ref image, value); } }

        public Color ImageTransparentColor { get { return imageTransparentColor; } set { Set(ref imageTransparentColor, value); } }
    }

    /// <summary>
    /// The values a header shows: heading, description and image.
    /// </summary>
    public class HeaderValues : PaletteValues
    {
        private string heading = string.Empty, description = string.Empty;
        private Image image;
        private Color imageTransparentColor = Color.Empty;

        public HeaderValues(Action changed) : base(changed) { }

        public virtual string Heading { get { return heading; } set { Set(ref heading, value ?? string.Empty); } }

        public string Description { get { return description; } set { Set(ref description, value ?? string.Empty); } }

        public Image Image { get { return image; } set { Set(ref image, value); } }

        public Color ImageTransparentColor { get { return imageTransparentColor; } set { Set(ref imageTransparentColor, value); } }
    }
}
