/*
 * Drives the client's WinForms controls directly, without the main window: filter and selection
 * dialogs, a question panel, masked input, an anti-fraud editor, and, in SessionControlsTests,
 * controls that need the signed-in session from ProgramFixture. Private fields and handlers are
 * reached by name through Hidden. Buttons are pressed with PerformClick, which only acts on a
 * visible, enabled button, so the forms that hold them are shown first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Elvilix.PaymentProcessing.MonitoringClient;
using Elvilix.PaymentProcessing.Features;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;
using Xunit;

namespace Elvilix.Tests
{
    public class ControlsTests
    {
        /// <summary>
        /// Setting Filter fills the filter boxes and reading it builds the nodes back from them.
        /// Selection encodes each node as column id, the node's fourth constructor argument, the
        /// rule and the value joined by colons: column "8", "1", NotContains and "mts" give
        /// "8:1:NotContains:mts".
        /// </summary>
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

                // The form is shown so that PerformClick on the OK button takes effect.
                form.Show();
                ((Button)form.extendedFilterControl.Controls.Find("okButton", true)[0]).PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }

        /// <summary>
        /// HideRow reads the column that the node names straight from the DataRow. True means the
        /// row is hidden.
        /// </summary>
        [Fact]
        public void ExtendedFilter_AppliesTheRuleToADataRowColumn()
        {
            var table = new DataTable();
            table.Columns.Add("Operator", typeof(string));
            var dataRow = table.Rows.Add("mts moscow");
            // An empty XPTable row is passed, so only the DataRow's value decides the result.
            var row = new XPTable.Models.Row();

            // The cell "mts moscow" contains "mts", so a NotContains rule hides the row.
            Assert.True(ExtendedFilterControl.HideRow(row, dataRow, new ExtendedFilterNode("Operator", ExtendedFilterRule.NotContains, "mts", "1", FilterFieldType.String)));
            // Only one word of the filter text occurs in the cell, and the Contains rule still
            // keeps the row.
            Assert.False(ExtendedFilterControl.HideRow(row, dataRow, new ExtendedFilterNode("Operator", ExtendedFilterRule.Contains, "beeline mts", "1", FilterFieldType.String)));
        }

        /// <summary>
        /// The "Profiles" form reads row ids from the ProfileID column. Setting the control's
        /// Selection ticks the row with id 9, and the form reports the ticked ids back.
        /// </summary>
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

        /// <summary>
        /// The id that Set matches is the second NameIdFour argument, 3 or 7. An id that no item
        /// has, here 42, leaves nothing chosen, and GetSelectedID returns -1.
        /// </summary>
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

        /// <summary>
        /// YesButtonClick must report the gag itself as the sender, not its inner button. The named
        /// check box drives AddPhoneToWhiteListChecked, and ResetToDefault clears it again.
        /// </summary>
        [Fact]
        public void QuestionGag_YesReachesTheHostAndResetClearsTheCheckBox()
        {
            using (var form = new Form())
            {
                var gag = new QuestionGag { Dock = DockStyle.Fill };
                form.Controls.Add(gag);
                // The form is shown so that the yes button is visible and PerformClick acts.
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

        [Fact]
        public void ChunkControl_BuildsAnyMaskAndTakesTheNextPrefixTypedAtTheEnd()
        {
            using (var font = new Font(FontFamily.GenericSansSerif, 9))
            {
                // a mask of text only, and a float whose length holds a letter, stay text
                new ChunkControl("Invoice", font).Value = "42";
                // Only construction is checked here: the constructor must not throw.
                new ChunkControl(@"\f{5,x}", font);

                // The mask is three digits, the literal "ab" and two digits. Typing "12ab" into
                // the first box ends that chunk at the literal, so the box keeps "12".
                var control = new ChunkControl(@"\d{3}ab\d{2}", font);
                var first = control.Controls.OfType<TextBox>().First();
                first.Text = "12ab";
                Assert.Equal("12", first.Text);
            }
        }

        /// <summary>
        /// The amount box holds text that is not a number while the hours are valid. OK must stay
        /// off, because one valid field does not enable it.
        /// </summary>
        [Fact]
        public void AntiFraudEdit_ValidHoursKeepOKDisabledWhileTheAmountsAreInvalid()
        {
            using (var edit = new AntiFraudEditControl())
            {
                Hidden.Get<TextBox>(edit, "amountFromTextBox").Text = "ten";
                var hours = Hidden.Get<TextBox>(edit, "hoursTextBox");
                hours.Text = "8-20";
                // The control is never shown, so no focus change would raise Validating. The
                // handler is therefore run by name with the hours box as sender.
                Hidden.Call(edit, "hoursTextBox_Validating", hours, new CancelEventArgs());

                Assert.False(Hidden.Get<Control>(edit, "okButton").Enabled);
            }
        }
    }

    /// <summary>
    /// Controls that read the signed-in session as they are built.
    /// </summary>
    public class SessionControlsTests : IClassFixture<ProgramFixture>
    {
        /// <summary>
        /// xUnit creates one ProgramFixture and passes it to every test of this class, so these
        /// tests share a single signed-in session.
        /// </summary>
        private readonly ProgramFixture fixture;

        public SessionControlsTests(ProgramFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// The fee is typed as text with a unit after the number. Reading the table must throw
        /// FormatException rather than store the fee as 0.
        /// </summary>
        [Fact]
        public void ComissionControl_AFeeThatDoesNotParseIsNotTakenAsZero()
        {
            using (var control = new ComissionControl())
            {
                var table = new DataTable();
                foreach (var column in new[] { "Day", "Time", "Nominal" })
                    table.Columns.Add(column, typeof(int));
                table.Columns.Add("Comission", typeof(double));
                // One row: day 1, time 0, nominal 0 and a fee of 5.0.
                table.Rows.Add(1, 0, 0, 5.0);
                control.SetComissions(table);
                var grid = Hidden.Get<XPDataTable.XPDataTable>(control, "comissionTable");
                // The eighth cell of the first grid row is overwritten with the text that does not
                // parse.
                grid.TableModel.Rows[0].Cells[7].Text = "5 rub";

                Assert.Throws<FormatException>(() => control.GetComissionDataTable());
            }
        }

        [Fact]
        public void GatewayKey_EnabledGatewayShowsItsTestsAndKeepsThresholdsBehindTheirFeature()
        {
            fixture.Ui(() =>
            {
                using (var form = new Form())
                {
                    var key = new GatewayKeyControl { GatewayName = "Alpha", GatewayId = 61 };
                    form.Controls.Add(key);
                    form.Show();
                    key.GetewayEnabledWithoutAnimation = true;
                    // the tests come before the gateway's settings
                    key.XmlData = "<gate><tests><check /></tests><url>/pay</url></gate>";
                    // A <tests> element in the gateway's XML makes the test button visible.
                    Assert.True(key.TestButton.Visible);

                    // Turning the gateway off and on again rebuilds its settings panel. The
                    // threshold box must stay hidden because GatePreference is not allowed in this
                    // session.
                    key.GetewayEnabled = false;
                    key.GetewayEnabled = true;
                    Assert.False(RemoteServiceProvider.FeatureIsAllowed(Feature.GatePreference));
                    Assert.False(Hidden.Get<Control>(key, "threshold0TextBox").Visible);
                }
            });
        }

        [Fact]
        public void GatewayAccess_AnEmptySavedListShowsEveryGatewayChecked()
        {
            // Subdealer 1 starts with no saved gateway rows. That empty list is the case under
            // test.
            Assert.Empty(fixture.Server.Service.Db.Tables["SubdealerGateways"].Select("SubdealerID = 1"));
            fixture.Ui(() =>
            {
                using (var form = new GatewaySiezeForm(1))
                {
                    form.Show();
                    var control = Hidden.Get<GatewaySiezeControl>(form, "gatewaySiezeControl");
                    // Waits until the control holds rows, read from its private Count, and its
                    // load transaction has finished. Only then is IsAllSelected meaningful.
                    ProgramFixture.Pump(() => Hidden.Get<int>(control, "Count") > 0 && !control.InProgress);

                    Assert.True(control.IsAllSelected);
                }
            });
        }

        [Fact]
        public void ExtraInfo_APanelThatFailsToBuildSavesTheGivenData()
        {
            // The saved result must equal this exact string.
            const string data = "<root><city>Tver</city><kind>Kiosk</kind><street>Main</street></root>";
            using (var form = new Form())
            {
                var box = new GroupBox { Size = new Size(600, 300) };
                form.Controls.Add(box);
                form.Show();
                var extraInfo = new ExtraInfoProcessing(box)
                {
                    // the kind's list file is missing
                    ExtraInfoTemplate = "<root><city><name>City</name></city><kind controltype=\"combo\" datasource=\"no-such-list.xml\">" +
                        "<name>Kind</name></kind><street><name>Street</name><value /></street></root>",
                    ExtraInfoData = data
                };
                // The combo's list file cannot be found, so building the panel fails partway.
                extraInfo.LoadExtraInfoPanel(27, 0);
                // Saving after the failed build must leave ExtraInfoData as it was given, not
                // replace it with what the panel holds.
                extraInfo.SaveExtraInfoPanel();

                Assert.Equal(data, extraInfo.ExtraInfoData);
            }
        }
    }
}
