using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.MonitoringClient;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Xunit;

namespace Elvilix.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void ExtendedFilterForm_BuildsTheFilterOfTheFilledBoxesAndClosesWithOK()
        {
            using (var form = new ExtendedFilterForm())
            {
                form.extendedFilterControl.AddFilterColumn("3", "Name");
                form.extendedFilterControl.AddFilterColumn("8", "Operator");
                form.extendedFilterControl.Filter = new List<ExtendedFilterNode>
                    { new ExtendedFilterNode("8", ExtendedFilterRule.NotContains, "mts", "1", FilterFieldType.String) };

                var node = Assert.Single(form.extendedFilterControl.Filter);
                Assert.Equal("8", node.ColumnId);
                Assert.Equal(ExtendedFilterRule.NotContains, node.Rule);
                Assert.Equal("mts", node.Value);
                Assert.Equal(new[] { "8:1:NotContains:mts" }, form.Selection);

                form.Show();
                ((Button)form.extendedFilterControl.Controls.Find("okButton", true)[0]).PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }

        [Fact]
        public void SelectionForm_ReturnsTheIdsOfTheTickedRows()
        {
            var table = new DataTable();
            table.Columns.Add("ProfileID", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Rows.Add(5, "First");
            table.Rows.Add(9, "Second");
            using (var form = new SelectionForm("Profiles"))
            {
                form.SelectionControl.LoadTable(table);
                form.SelectionControl.Selection = new List<int> { 9 };

                Assert.Equal(new List<int> { 9 }, form.Selection);
            }
        }

        [Fact]
        public void SelectFromListControl_ReturnsThePreselectedIdOrNone()
        {
            var items = new ArrayList { new NameIdFour("A", 3, 1, 0), new NameIdFour("B", 7, 1, 0) };
            using (var dialog = new SelectFromListControl())
            {
                dialog.Set("Profile to copy", items, 7);
                Assert.Equal(7, dialog.GetSelectedID());

                dialog.Set("Profile to copy", items, 42);
                Assert.Equal(-1, dialog.GetSelectedID());
            }
        }

        [Fact]
        public void QuestionGag_YesReachesTheHostAndResetClearsTheCheckBox()
        {
            using (var form = new Form())
            {
                var gag = new QuestionGag { Dock = DockStyle.Fill };
                form.Controls.Add(gag);
                form.Show();
                object answeredBy = null;
                gag.YesButtonClick += (sender, e) => answeredBy = sender;
                gag.CheckBoxText = "Add the number to the white list";
                ((CheckBox)gag.Controls.Find("checkBox", true)[0]).Checked = true;
                Assert.True(gag.AddPhoneToWhiteListChecked);

                ((Button)gag.Controls.Find("yesButton", true)[0]).PerformClick();
                Assert.Same(gag, answeredBy);

                gag.ResetToDefault();
                Assert.False(gag.AddPhoneToWhiteListChecked);
            }
        }
    }
}
