/*
 * A Krypton-styled WinForms user control that shows an image, a title and extra text from its
 * resource file, with an OK button below. The constructor runs InitializeComponent, which builds
 * the nested panels, applies localized layout and text, and wires the button's Click to
 * okButton_Click. That handler raises the public OK event, so the host decides what a click does.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
   public class FileNotExistsGag : UserControl
   {
      private IContainer components;
      private KryptonPanel bottomMostPanel;
      private TableLayoutPanel tableLayoutPanel;
      private Panel panel;
      private KryptonLabel label;
      private KryptonButton okButton;

      /// <summary>
      /// A simple gag, which is added to the tab where a configuration file
      /// should exist, but does not exist.
      /// </summary>
      public FileNotExistsGag ()
      {
         InitializeComponent ();
      }


      private void okButton_Click (object sender, EventArgs e)
      {
         // The null-conditional call makes a click do nothing when no handler is subscribed;
         // handlers receive the control itself as sender, not the button.
         OK?.Invoke (this, new EventArgs ());
      }

      public event EventHandler OK;

      protected override void Dispose (bool disposing)
      {
         // The null check skips disposal when no component container was created; base.Dispose
         // still disposes the child controls.
         if (disposing && components != null)
         {
            components.Dispose ();
         }
         base.Dispose (disposing);
      }

      private void InitializeComponent ()
      {
         ComponentResourceManager resources = new ComponentResourceManager (typeof (FileNotExistsGag));
         bottomMostPanel = new KryptonPanel ();
         tableLayoutPanel = new TableLayoutPanel ();
         panel = new Panel ();
         okButton = new KryptonButton ();
         label = new KryptonLabel ();
         ((ISupportInitialize) bottomMostPanel).BeginInit ();
         bottomMostPanel.SuspendLayout ();
         tableLayoutPanel.SuspendLayout ();
         panel.SuspendLayout ();
         this.SuspendLayout ();
         //
         // bottomMostPanel
         //
         bottomMostPanel.Controls.Add (tableLayoutPanel);
         // ApplyResources reads the properties stored under this name prefix in the control's
         // resource file, so size, docking and similar layout live there rather than in code.
         resources.ApplyResources (bottomMostPanel, "bottomMostPanel");
         bottomMostPanel.Name = "bottomMostPanel";
         bottomMostPanel.PaletteMode = PaletteMode.Global;
         //
         // tableLayoutPanel
         //
         tableLayoutPanel.BackColor = Color.Transparent;
         resources.ApplyResources (tableLayoutPanel, "tableLayoutPanel");
         // Column and row indices are zero-based, so the panel goes into the second column and
         // second row.
         tableLayoutPanel.Controls.Add (panel, 1, 1);
         tableLayoutPanel.Name = "tableLayoutPanel";
         //
         // panel
         //
         panel.Controls.Add (okButton);
         panel.Controls.Add (label);
         resources.ApplyResources (panel, "panel");
         panel.Name = "panel";
         //
         // okButton
         //
         resources.ApplyResources (okButton, "okButton");
         okButton.Name = "okButton";
         okButton.PaletteMode = PaletteMode.Global;
         okButton.Values.Text = resources.GetString ("okButton.Values.Text");
         okButton.Click += new EventHandler (okButton_Click);
         //
         // label
         //
         resources.ApplyResources (label, "label");
         label.LabelStyle = LabelStyle.TitlePanel;
         label.Name = "label";
         label.PaletteMode = PaletteMode.Global;
         // Long text is aligned to the near side horizontally and to the far side vertically.
         label.StateCommon.LongText.MultiLineH = PaletteRelativeAlign.Near;
         label.StateCommon.LongText.TextH = PaletteRelativeAlign.Near;
         label.StateCommon.LongText.TextV = PaletteRelativeAlign.Far;
         label.Values.ExtraText = resources.GetString ("label.Values.ExtraText");
         // The image comes from the project's shared resources rather than the localized resource
         // file, so it is the same in every culture.
         label.Values.Image = Properties.Resources.FileNotExists;
         label.Values.Text = resources.GetString ("label.Values.Text");
         //
         // FileNotExistsGag
         //
         resources.ApplyResources (this, "$this");
         this.AutoScaleMode = AutoScaleMode.Font;
         this.Controls.Add (bottomMostPanel);
         this.Name = "FileNotExistsGag";
         ((ISupportInitialize) bottomMostPanel).EndInit ();
         // Passing false resumes layout without forcing an immediate layout pass.
         bottomMostPanel.ResumeLayout (false);
         tableLayoutPanel.ResumeLayout (false);
         panel.ResumeLayout (false);
         this.ResumeLayout (false);
      }
   }
}
