/*
 * A TableModel that keeps a cache of rows alongside Rows, updated by the RowAdded and RowRemoved
 * handlers that Init registers. HideRows refills Rows with the cached rows minus the given ones,
 * and Refresh refills it with the whole cache. ClearCache empties only the cache and leaves Rows
 * as they are.
 */
using System.Collections.Generic;
using System.Linq;
using XPTable.Models;

namespace XPDataTable
{
    public class XPTableModel : TableModel
    {
        private readonly List<Row> rowsCache = new List<Row>();

        public XPTableModel()
        {
            Init();
        }

        public XPTableModel(Row[] rows) : base(rows)
        {
            Init();

            // Constructor rows go into the cache directly. The Contains check in RowAdded keeps
            // them from being cached twice.
            if(rows.Length != 0)
            {
                rowsCache.AddRange(rows);
            }
        }

        private void Init()
        {
            RowAdded += (o, e) =>
                            {
                                // Rows added back by InternalRefresh are already cached, and this
                                // check keeps them from being duplicated.
                                if(!rowsCache.Contains(e.Row))
                                    rowsCache.Add(e.Row);
                            };
            RowRemoved += (o, e) =>
                              {
                                  if(e.Row != null)
                                      rowsCache.Remove(e.Row);
                              };
        }

        public List<Row> AllRows
        {
            get { return rowsCache; }
        }

        public void HideRows(IEnumerable<Row> rows)
        {
            // Except also drops duplicate rows from the result.
            this.InternalRefresh(rowsCache.Except(rows));
        }

        public void Refresh()
        {
            InternalRefresh(rowsCache);
        }

        public void ClearCache()
        {
            rowsCache.Clear();
        }

        private void InternalRefresh(IEnumerable<Row> rows)
        {            
            if (Rows.Count > 0) 
            {
                Rows.Clear();   
            }

            // Selections are cleared because they may refer to rows that are now hidden.
            Selections.Clear();
            Rows.AddRange(rows.ToArray());
        }
    }
}
