using System;
using System.Windows.Forms;

namespace Elvilix.PaymentProcessing.MonitoringClient
{
    /// <summary>
    /// Dialog that picks one region from the list the caller fills with AddRegion. OK is enabled
    /// only while a region is selected, so SelectedRegion is set after OK.
    /// </summary>
    public partial class RegionSelectDlg : Form
    {
        public class Region
        {
            public int id;
            public string name;
            public string code;

            public override string ToString()
            {
                return name;
            }
        }

        public RegionSelectDlg()
        {
            InitializeComponent();
        }

        public Region SelectedRegion
        {
            get { return (Region)listBox.SelectedItem; }
        }

        public void Clear()
        {
            listBox.Items.Clear();
        }

        public void AddRegion(int id, string name, string code)
        {
            listBox.Items.Add(new Region {id = id, name = name, code = code});
        }

        public void SelectItem(int index)
        {
            listBox.SelectedIndex = index;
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
