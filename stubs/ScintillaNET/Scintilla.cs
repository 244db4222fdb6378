// Stands in for ScintillaNET: the Scintilla editor as a multi-line WinForms text box; styles, margins, markers, lexer and folding keep their values without painting.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ScintillaNET
{
    /// <summary>
    /// Imitates the ScintillaNET editor with a multi-line WinForms text box that does the editing
    /// itself, while the lexer, folding, styles, margins and markers only keep the values set on
    /// them. Unlike ScintillaNET, which colours and folds the text from these settings, nothing
    /// here is highlighted or folded. Lines splits the text box's text at '\n' each time it is
    /// read.
    /// </summary>
    public enum Lexer { Null, Xml }

    [Flags]
    public enum AutomaticFold { None = 0, Show = 1, Click = 2, Change = 4 }

    public enum MarginType { Symbol }

    public enum MarkerSymbol { BoxPlus, BoxMinus, BoxPlusConnected, BoxMinusConnected, TCorner, LCorner, VLine }

    /// <summary>
    /// A plain text editor: the text box does the editing, the members below hold the settings
    /// the program gives the editor.
    /// </summary>
    public class Scintilla : TextBox
    {
        private readonly Dictionary<string, string> properties = new Dictionary<string, string>();

        public Scintilla()
        {
            Multiline = true;
            AcceptsReturn = true;
            AcceptsTab = true;
            WordWrap = false;
            ScrollBars = ScrollBars.Both;
            Styles = new StyleCollection();
            Margins = new MarginCollection();
            Markers = new MarkerCollection();
            Lines = new LineCollection(this);
        }

        public StyleCollection Styles { get; private set; }

        public MarginCollection Margins { get; private set; }

        public MarkerCollection Markers { get; private set; }

        public new LineCollection Lines { get; private set; }

        public Lexer Lexer { get; set; }

        public AutomaticFold AutomaticFold { get; set; }

        public Color CaretLineBackColor { get; set; }

        public bool CaretLineVisible { get; set; }

        public void SetProperty(string name, string value)
        {
            // The value is only stored and nothing here reads it, whereas ScintillaNET passes it
            // to the lexer, for example "fold" to turn folding on.
            properties[name] = value;
        }

        /// <summary>
        /// Puts the caret at the character position and scrolls it into view.
        /// </summary>
        public void GotoPosition(int position)
        {
            Select(Math.Max(0, Math.Min(position, TextLength)), 0);
            ScrollToCaret();
        }

        /// <summary>
        /// Gives the default style its first values again.
        /// </summary>
        public void StyleResetDefault()
        {
            Styles[Style.Default] = new Style();
        }

        /// <summary>
        /// Gives every style the default style's values; the editor takes its font.
        /// </summary>
        public void StyleClearAll()
        {
            Style style = Styles[Style.Default];
            Styles.Clear(style);
            if (!string.IsNullOrEmpty(style.Font))
                Font = new Font(style.Font, style.Size > 0 ? style.Size : Font.SizeInPoints);
        }
    }

    public class Style
    {
        public const int Default = 32;

        public Style() { }

        internal Style(Style other)
        {
            Font = other.Font;
            Size = other.Size;
            ForeColor = other.ForeColor;
        }

        public string Font { get; set; }

        public int Size { get; set; }

        public Color ForeColor { get; set; }

        /// <summary>
        /// Style numbers the XML lexer gives its pieces of text.
        /// </summary>
        public static class Xml
        {
            public const int Tag = 1;
            public const int Attribute = 3;
            public const int DoubleString = 6;
            public const int SingleString = 7;
            public const int Comment = 9;
            public const int Entity = 10;
            public const int TagEnd = 11;
        }
    }

    public class StyleCollection
    {
        private readonly Dictionary<int, Style> styles = new Dictionary<int, Style>();
        private Style template;

        public Style this[int index]
        {
            get
            {
                Style style;
                if (!styles.TryGetValue(index, out style))
                    styles[index] = style = template == null ? new Style() : new Style(template);
                return style;
            }
            internal set { styles[index] = value; }
        }

        internal void Clear(Style defaultStyle)
        {
            template = defaultStyle;
            foreach (int index in new List<int>(styles.Keys))
                styles[index] = index == Style.Default ? defaultStyle : new Style(defaultStyle);
        }
    }

    public class Margin
    {
        public int Width { get; set; }

        public MarginType Type { get; set; }

        public uint Mask { get; set; }

        public bool Sensitive { get; set; }
    }

    public class MarginCollection
    {
        private readonly Margin[] margins = { new Margin(), new Margin(), new Margin(), new Margin(), new Margin() };

        public Margin this[int index]
        {
            get { return margins[index]; }
        }
    }

    public class Marker
    {
        public const int FolderEnd = 25;
        public const int FolderOpenMid = 26;
        public const int FolderMidTail = 27;
        public const int FolderTail = 28;
        public const int FolderSub = 29;
        public const int Folder = 30;
        public const int FolderOpen = 31;

        /// <summary>
        /// Mask of the seven folder markers, 25 to 31.
        /// </summary>
        public const uint MaskFolders = 0xFE000000;

        public MarkerSymbol Symbol { get; set; }

        private Color backColor, foreColor;

        public void SetBackColor(Color color)
        {
            backColor = color;
        }

        public void SetForeColor(Color color)
        {
            foreColor = color;
        }
    }

    public class MarkerCollection
    {
        private readonly Marker[] markers = new Marker[32];

        public Marker this[int index]
        {
            get { return markers[index] ?? (markers[index] = new Marker()); }
        }
    }

    /// <summary>
    /// One line of the editor's text, with its line end.
    /// </summary>
    public class Line
    {
        internal Line(string text, int position)
        {
            Text = text;
            Position = position;
        }

        public string Text { get; private set; }

        /// <summary>
        /// Character position of the line's start.
        /// </summary>
        public int Position { get; private set; }
    }

    public class LineCollection : IEnumerable<Line>
    {
        private readonly TextBoxBase editor;

        internal LineCollection(TextBoxBase editor)
        {
            this.editor = editor;
        }

        public int Count
        {
            get { return editor.Text.Split('\n').Length; }
        }

        public IEnumerator<Line> GetEnumerator()
        {
            string text = editor.Text;
            int position = 0;
            while (true)
            {
                int end = text.IndexOf('\n', position);
                if (end < 0)
                {
                    yield return new Line(text.Substring(position), position);
                    yield break;
                }
                yield return new Line(text.Substring(position, end + 1 - position), position);
                position = end + 1;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
