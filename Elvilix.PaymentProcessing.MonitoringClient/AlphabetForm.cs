using System;
using System.Drawing;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.MonitoringClient.Properties;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// First-letter picker shown next to a list's first-letter button. letterChosen gets the chosen
    /// upper-case letter, "" for the "all" button (the filter is cleared), or "skip" when the picker
    /// closes without a choice, so the host only puts its check button back.
    /// </summary>
    public partial class AlphabetForm : Form
    {
        private const string letters = "АБВГДЕЖЗИЙКЛМНОПРСТУФХЦЧШЩЭЮЯABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";

        private bool chosen;

        public AlphabetForm()
        {
            InitializeComponent();
            // "(all {0})" without the name of what is listed, since the picker serves several lists
            addButton(Resources.FilterTextBox_All.Replace(" {0}", ""), "");
            foreach (char letter in letters)
            {
                addButton(letter.ToString(), letter.ToString());
            }
        }

        public event Action<string> letterChosen;

        private void addButton(string text, string letter)
        {
            var button = new Button
            {
                Margin = new Padding(1),
                Size = new Size(letter == "" ? 58 : 28, 26),
                Tag = letter,
                Text = text,
                UseVisualStyleBackColor = true
            };
            button.Click += letterButton_Click;
            flowPanel.Controls.Add(button);
        }

        private void letterButton_Click(object sender, EventArgs e)
        {
            var letter = (string)((Control)sender).Tag;
            // Marked first, so that closing does not report "skip".
            chosen = true;
            Close();
            if (letterChosen != null)
                letterChosen(letter);
        }

        /// <summary>
        /// A click outside the picker closes it without a choice.
        /// </summary>
        private void AlphabetForm_Deactivate(object sender, EventArgs e)
        {
            Close();
        }

        private void AlphabetForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!chosen && letterChosen != null)
                letterChosen("skip");
        }
    }
}
