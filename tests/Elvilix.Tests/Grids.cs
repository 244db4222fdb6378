using System;
using System.Data;
using System.Windows.Forms;
using XPTable.Models;

namespace Elvilix.Tests
{
    /// <summary>
    /// A screen's data grid, found by its field name, and the selection of its rows as a user makes it.
    /// </summary>
    public static class Grids
    {
        public static XPDataTable.XPDataTable Grid(Control tab, string name = "dataTable")
        {
            return Hidden.Get<XPDataTable.XPDataTable>(tab, name);
        }

        /// <summary>
        /// Selects the rows whose data row answers yes, and only those.
        /// </summary>
        public static void Select(XPDataTable.XPDataTable grid, Func<DataRow, bool> which)
        {
            grid.TableModel.Selections.Clear();
            foreach (Row row in grid.TableModel.Rows)
            {
                if (which((DataRow)row.Tag))
                    grid.TableModel.Selections.AddCell(row.Index, 0);
            }
        }
    }
}
