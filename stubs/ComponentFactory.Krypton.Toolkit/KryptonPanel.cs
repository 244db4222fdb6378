// Stands in for the ComponentFactory Krypton Toolkit: its panels, groups, split container, text box and manager on WinForms containers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// A WinForms panel whose background is the colour or gradient of its StateCommon, when set.
    /// </summary>
    public class KryptonPanel : Panel, ISupportInitialize
    {
        public KryptonPanel() : this(null) { }

        internal KryptonPanel(PaletteBack back)
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            StateCommon = back ?? new PaletteBack(() => Invalidate(true));
        }

        public PaletteBack StateCommon { get; private set; }

        public PaletteMode PaletteMode { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (!StateCommon.Fill(e.Graphics, ClientRectangle))
                base.OnPaintBackground(e);
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// The inner panel of a group or header group, holding its children.
    /// </summary>
    public class KryptonGroupPanel : KryptonPanel
    {
        internal KryptonGroupPanel(PaletteBack back) : base(back)
        {
            Dock = DockStyle.Fill;
        }
    }

    /// <summary>
    /// One side of a KryptonSplitContainer.
    /// </summary>
    public class KryptonSplitterPanel : KryptonPanel
    {
        internal KryptonSplitterPanel()
        {
            Dock = DockStyle.Fill;
        }
    }

    /// <summary>
    /// A WinForms split container whose two sides are Krypton panels.
    /// </summary>
    public class KryptonSplitContainer : SplitContainer, ISupportInitialize
    {
        private readonly KryptonSplitterPanel panel1 = new KryptonSplitterPanel();
        private readonly KryptonSplitterPanel panel2 = new KryptonSplitterPanel();

        public KryptonSplitContainer()
        {
            base.Panel1.Controls.Add(panel1);
            base.Panel2.Controls.Add(panel2);
        }

        public new KryptonSplitterPanel Panel1
        {
            get { return panel1; }
        }

        public new KryptonSplitterPanel Panel2
        {
            get { return panel2; }
        }

        public PaletteMode PaletteMode { get; set; }

        void ISupportInitialize.BeginInit()
        {
            BeginInit();
        }

        void ISupportInitialize.EndInit()
        {
            EndInit();
        }
    }

    /// <summary>
    /// A bordered group whose children go into its Panel.
    /// </summary>
    public class KryptonGroup : Panel, ISupportInitialize
    {
        public KryptonGroup()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            Padding = new Padding(1);
            Panel = new KryptonGroupPanel(new PaletteBack(() => Invalidate(true)));
            Controls.Add(Panel);
        }

        public KryptonGroupPanel Panel { get; private set; }

        public PaletteMode PaletteMode { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            base.OnPaint(e);
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// A WinForms group box: its caption is Values.Heading, its children go into its Panel.
    /// </summary>
    public class KryptonGroupBox : GroupBox, ISupportInitialize
    {
        public KryptonGroupBox()
        {
            Values = new CaptionValues(this);
            Panel = new KryptonGroupPanel(new PaletteBack(() => Invalidate(true)));
            Controls.Add(Panel);
        }

        public CaptionValues Values { get; private set; }

        public KryptonGroupPanel Panel { get; private set; }

        public PaletteMode PaletteMode { get; set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        public class CaptionValues : HeaderValues
        {
            private readonly Control owner;

            internal CaptionValues(Control owner) : base(owner.Invalidate)
            {
                this.owner = owner;
            }

            public override string Heading
            {
                get { return owner.Text; }
                set { owner.Text = value; }
            }
        }
    }

    public class KryptonTextBox : TextBox
    {
        public PaletteMode PaletteMode { get; set; }
    }

    public class KryptonStatusStrip : StatusStrip
    {
    }

    /// <summary>
    /// Holds the palette chosen for the whole program; the controls here draw in system colours.
    /// </summary>
    public class KryptonManager : Component
    {
        public KryptonManager(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public PaletteModeManager GlobalPaletteMode { get; set; }
    }
}
