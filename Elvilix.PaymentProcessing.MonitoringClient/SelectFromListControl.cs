using System;
using System.Collections;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Dialog, despite its name, that picks one profile from a list of NameIdFour items. The item
    /// with the given id starts selected; OK is enabled only while an item is selected, and
    /// GetSelectedID returns its Id.
    /// </summary>
    public partial class SelectFromListControl : Form
    {
        public SelectFromListControl()
        {
            InitializeComponent();
        }

        public void Set(string caption, IEnumerable items, int selectedId)
        {
            Text = caption;
            label.Text = caption;
            listBox.Items.Clear();
            foreach (NameIdFour item in items)
            {
                int index = listBox.Items.Add(item);
                if (item.Id == selectedId)
                    listBox.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Returns -1 when no item is selected.
        /// </summary>
        public int GetSelectedID()
        {
            var item = listBox.SelectedItem as NameIdFour;
            return item == null ? -1 : item.Id;
        }

        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            okButton.Enabled = listBox.SelectedIndex >= 0;
        }

        private void listBox_DoubleClick(object sender, EventArgs e)
        {
            if (listBox.SelectedIndex >= 0)
                DialogResult = DialogResult.OK;
        }
    }
}
