/*
 * Tests the program's XPDataTable grid bound to a DataTable: rows built through ColumnsNameMap,
 * sorting by column comparers and by header clicks, selection events, combo-box editing, and
 * fitting, saving and applying column widths. The nested Grid sets four columns and calls the
 * protected mouse handlers directly at points computed by CellPoint, so no real input is needed.
 * Each test gets a fresh three-row grid from bound(), so tests share no state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using XPDataTable;
using XPTable.Editors;
using XPTable.Models;
using Xunit;

namespace Elvilix.Tests
{
    public class GridTests
    {
        /// <summary>The program's grid, with the mouse driven by hand.</summary>
        private class Grid : XPDataTable.XPDataTable
        {
            /// <summary>
            /// The combo column is kept in a field, and its double-click opens the
            /// ComboBoxCellEditor used in the editing test.
            /// </summary>
            public readonly ComboBoxColumn TypeColumn = new ComboBoxColumn { Text = "Type" };

            /// <summary>
            /// Amount holds strings but sorts with DoubleComparer, so "9.5" comes before "10" and
            /// "100". Time sorts with DateComparer.
            /// </summary>
            public Grid()
            {
                Size = new Size(400, 300);
                ColumnModel = new ColumnModel { HeaderHeight = 20 };
                ColumnModel.Columns.AddRange(new Column[] {
                    new TextColumn { Text = "Name", Editable = false },
                    new TextColumn { Text = "Amount", Comparer = typeof(DoubleComparer), Editable = false },
                    new DateTimeColumn { Text = "Time", Comparer = typeof(DateComparer), Renderer = new DateTimeCellRenderer() },
                    TypeColumn,
                });
                // A click selects the whole row, and MultiSelect lets SelectCells cover several
                // rows.
                FullRowSelect = true;
                MultiSelect = true;
            }

            /// <summary>
            /// x is 1 for the border, plus the widths of the columns to the left, plus 5 to land
            /// inside the cell. y is 1 plus the header height plus (row − first visible row) ×
            /// RowHeight plus 3. With header 20 and no scrolling, row 2 of column 0 gives x = 6 and
            /// y = 24 + 2 × RowHeight.
            /// </summary>
            public Point CellPoint(int row, int column)
            {
                var x = 1 + ColumnModel.Columns.Cast<Column>().Take(column).Sum(c => c.Width) + 5;
                return new Point(x, 1 + ColumnModel.HeaderHeight + (row - VScrollBar.Value) * RowHeight + 3);
            }

            public void Click(Point p)
            {
                // A down and an up at the same point with a click count of 1.
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            }

            public void DoubleClick(Point p)
            {
                // A full single click comes first. Then a second down with a count of 2, the
                // double-click and the up follow, so the grid sees the same sequence as from a
                // real double-click.
                Click(p);
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 2, p.X, p.Y, 0));
                OnMouseDoubleClick(new MouseEventArgs(MouseButtons.Left, 2, p.X, p.Y, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 2, p.X, p.Y, 0));
            }

            /// <summary>
            /// One move with the left button held, between the down and the up. On a header border
            /// this resizes a column.
            /// </summary>
            public void Drag(Point from, Point to)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
            }
        }

        private static Grid bound()
        {
            // Amount is a string column, so only the column comparer gives numeric order. Row "a"
            // has no time (DBNull).
            var data = new DataTable();
            data.Columns.Add("Name", typeof(string));
            data.Columns.Add("Amount", typeof(string));
            data.Columns.Add("Time", typeof(DateTime));
            data.Columns.Add("Type", typeof(string));
            data.Rows.Add("b", "10", new DateTime(2024, 1, 2), "cash");
            data.Rows.Add("a", "9.5", DBNull.Value, "card");
            data.Rows.Add("c", "100", new DateTime(2024, 1, 1), "cash");
            var grid = new Grid();
            // Maps each grid column index to the name of a DataTable column.
            grid.ColumnsNameMap = new Dictionary<int, string> { { 0, "Name" }, { 1, "Amount" }, { 2, "Time" }, { 3, "Type" } };
            grid.DataTable = data;
            return grid;
        }

        private static int[] widths(XPDataTable.XPDataTable grid)
        {
            return grid.ColumnModel.Columns.Cast<Column>().Select(c => c.Width).ToArray();
        }

        /// <summary>
        /// Joins each row's first cell, in row order, giving for example "abc".
        /// </summary>
        private static string names(XPDataTable.XPDataTable grid)
        {
            return string.Join("", grid.TableModel.Rows.Cast<Row>().Select(r => r.Cells[0].Text));
        }

        [Fact]
        public void DataTableRowsBecomeGridRows()
        {
            var grid = bound();
            // Setting the map again on a bound grid rebuilds the rows. Column 1 now names a column
            // the table lacks, so its cells are empty.
            grid.ColumnsNameMap = new Dictionary<int, string> { { 0, "Name" }, { 1, "Missing" } };

            Assert.Equal(3, grid.TableModel.Rows.Count);
            var row = grid.TableModel.Rows[1];
            // Each grid row keeps its source DataRow in Tag.
            Assert.Same(grid.DataTable.Rows[1], row.Tag);
            Assert.Equal("a", row.Cells[0].Text);
            Assert.Equal("", row.Cells[1].Text);
            Assert.Equal(3, grid.TableModel.AllRows.Count);
        }

        [Fact]
        public void ResortOrdersRowsByTheColumnComparerAndKeepsEveryRow()
        {
            var grid = bound();
            var counts = new List<int>();
            grid.BeginSort += (s, e) => counts.Add(grid.TableModel.Rows.Count);
            grid.EndSort += (s, e) => counts.Add(grid.TableModel.Rows.Count);

            // Amounts 9.5, 10 and 100 belong to a, b and c, so ascending order gives "abc".
            grid.Resort(1, SortOrder.Ascending);
            Assert.Equal("abc", names(grid));
            // At BeginSort the visible rows are empty, and at EndSort all 3 are back.
            Assert.Equal(new[] { 0, 3 }, counts);

            // an active sort column takes priority over the requested one
            grid.Resort(2, SortOrder.Descending);
            // Amount stays the sort column, now descending: 100, 10, 9.5 gives "cba", not the
            // order by time.
            Assert.Equal("cba", names(grid));
            Assert.Equal(3, grid.TableModel.AllRows.Count);
        }

        [Fact]
        public void HeaderClicksSortAscendingThenDescending()
        {
            var grid = bound();
            // y = 5 lies inside the 20-pixel header, and x inside the Amount column.
            var header = new Point(grid.CellPoint(0, 1).X, 5);

            grid.Click(header);
            Assert.Equal("abc", names(grid));
            grid.Click(header);
            Assert.Equal("cba", names(grid));
            Assert.Equal(1, grid.SortingColumn);
        }

        [Fact]
        public void ClicksSelectRowsAndSortingKeepsTheSelectionQuiet()
        {
            var grid = bound();
            var events = new List<string>();
            // Each event records the focused row and the newly selected indices, for example
            // "2:2".
            grid.SelectionChanged += (s, e) => events.Add(grid.FocusedCell.Row + ":" + string.Join(",", e.NewSelectedIndicies));

            grid.Click(grid.CellPoint(2, 0));
            Assert.Equal(new[] { "2:2" }, events);
            Assert.Equal("c", grid.SelectedItems.Single().Cells[0].Text);

            grid.Resort(0, SortOrder.Ascending);
            // Sorting raises no SelectionChanged.
            Assert.Single(events);

            grid.TableModel.Selections.SelectCells(0, 0, 1, grid.ColumnCount - 1);
            Assert.Equal(new[] { 0, 1 }, grid.SelectedIndicies);
            grid.TableModel.Selections.Clear();
            // SelectCells and Clear raise one event each, making 3 with the first click.
            Assert.Equal(3, events.Count);
            Assert.Empty(grid.SelectedItems);
        }

        [Fact]
        public void ComboBoxEditWritesThePickedItemUnlessHandled()
        {
            var grid = bound();
            ComboBoxCellEditor editor = null;
            // The editor's items are filled each time an edit begins. The editor is kept for the
            // test to change its choice.
            grid.BeginEditing += (s, e) =>
            {
                editor = e.Editor as ComboBoxCellEditor;
                editor.Items.Clear();
                editor.Items.AddRange(new object[] { "cash", "card", "transfer" });
            };
            var stopped = new List<string>();
            // Records the cell's old text and the editor's choice at the moment editing stops.
            grid.EditingStopped += (s, e) => stopped.Add(e.Cell.Text + ">" + ((ComboBoxCellEditor)e.Editor).SelectedItem);

            grid.DoubleClick(grid.CellPoint(0, 3));
            // The editor opens with the cell's current value selected.
            Assert.Equal("cash", editor.SelectedItem);
            editor.SelectedItem = "transfer";
            // Clicking another cell stops the edit, and the grid writes the pick into the cell.
            grid.Click(grid.CellPoint(1, 0));
            Assert.Equal(new[] { "cash>transfer" }, stopped);
            Assert.Equal("transfer", grid.TableModel.Rows[0].Cells[3].Text);

            // A second handler sets Handled, so the next pick is not written and row 1 keeps
            // "card".
            grid.EditingStopped += (s, e) => e.Handled = true;
            grid.DoubleClick(grid.CellPoint(1, 3));
            editor.SelectedItem = "cash";
            grid.Click(grid.CellPoint(2, 0));
            Assert.Equal("card", grid.TableModel.Rows[1].Cells[3].Text);
        }

        [Fact]
        public void GridFitsItsColumnsAfterAColumnIsRemoved()
        {
            var grid = bound();
            grid.ColumnModel.Columns.RemoveAt(3);

            grid.Size = new Size(600, 300);
            // After the Type column is removed and the grid is resized, the remaining widths fill
            // the client width less 4 pixels.
            Assert.Equal(grid.ClientSize.Width - 4, widths(grid).Sum());
        }

        [Fact]
        public void ResizedColumnWidthsAreSavedAndApplied()
        {
            // A unique temporary file keeps runs from reading each other's settings.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                var grid = bound();
                grid.FileNameSettings = file;
                var width = grid.ColumnModel.Columns[0].Width;
                // Drags the border between the first and second columns 30 pixels to the left. The
                // new widths are written to the settings file.
                grid.Drag(new Point(1 + width, 5), new Point(1 + width - 30, 5));
                Assert.True(File.Exists(file));

                var other = bound();
                other.Size = new Size(600, 300);
                other.FileNameSettings = file;
                other.ApplySettings();
                // A grid with a different size that applies the same file gets exactly the saved
                // widths.
                Assert.Equal(widths(grid), widths(other));

                // the program fits the columns next, keeping the saved proportions
                other.FitColumns();
                // The fitted widths keep the first column well narrower than the second.
                Assert.True(other.ColumnModel.Columns[0].Width + 40 < other.ColumnModel.Columns[1].Width);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
