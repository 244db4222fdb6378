using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ReportsConstructor.Properties;
using Elvilix.PaymentProcessing.MonitoringClientRemoting;

namespace ReportsConstructor
{
  /// <summary>
  /// Pivot report. Source rows are grouped by a row key and a column key into cells, with subtotals
  /// per row and per column and one grand total.
  /// </summary>
  public class Report
  {

    /// <summary>
    /// Условия выборки данных
    /// </summary>
    public static List<string> ConditionCriteria = new List<string>() { 
      "13", 
      "3",
      "4", 
      "10", 
      "11", 
      "18" };

    /// <summary>
    /// Начальная дата
    /// </summary>
    public string dateFrom = "";
    /// <summary>
    /// Конечная дата
    /// </summary>
    public string dateTo = "";
    /// <summary>
    /// Список выбранных торговых партнеров
    /// </summary>
    public string subdealers = "";
    /// <summary>
    /// Список выбранных терминалов
    /// </summary>
    public string terminals = "";
    /// <summary>
    /// Список выбранных шлюзов 
    /// </summary>
    public string gateways = "";
    /// <summary>
    /// Список выбранных КПР
    /// </summary>
    public string operators = "";
    /// <summary>
    /// Клоны данных отчета
    /// </summary>
    protected DataSet m_Declaration; // здесь будем хранить данные отчета
    /// <summary>
    /// Ключ, определяющий заполнение строк отчета
    /// </summary>
    protected Key m_RowKey = new Key();
    /// <summary>
    /// Ключ, определяющий заполнение столбцов отчета
    /// </summary>
    protected Key m_ColKey = new Key();
    /// <summary>
    /// Суммарный итог
    /// </summary>
    protected Cell Total = null;
    /// <summary>
    /// Фабрика заголовков строк отчета
    /// </summary>
    protected CaptionFactory m_RowCaptionFactory = null;
    /// <summary>
    /// Фабрика заголовков столбцов отчета
    /// </summary>
    protected CaptionFactory m_ColCaptionFactory = null;
    /// <summary>
    /// Фабрика ячеек результирующей таблицы
    /// </summary>
    protected CellFactory m_CellFactory = null;
    /// <summary>
    /// Хранилище данных
    /// </summary>
    protected DataStorage m_Data = new DataStorage();
    /// <summary>
    /// Хранилище итогов по строке
    /// </summary>
    protected DataStorage m_RowTotal = new DataStorage();
    /// <summary>
    /// Хранилище итогов по столбцу
    /// </summary>
    protected DataStorage m_ColTotal = new DataStorage();
    /// <summary>
    /// Идентификатор столбца сортировки
    /// </summary>
    public int sortColumn = -1;
    /// <summary>
    /// Направление сортировки
    /// </summary>
    public SortDirection sortDirection;
    /// <summary>
    /// Хранилище заголовков строк (1. код строки -> шапка колонок)
    /// </summary>
    protected DataStorage m_RowCaption = new DataStorage();
    /// <summary>
    /// Хранилище заголовков колонки (1. код колонки -> шапка колонок)
    /// </summary>
    protected DataStorage m_ColCaption = new DataStorage();
    /// <summary>
    /// Тип поля сортировки (данные, заголовок строки, заголовок колонки)
    /// </summary>
    public SortData sortData;
    /// <summary>
    /// Тип данных, по которым идет сортировка
    /// </summary>
    public SortType sortType;
    /// <summary>
    /// Идентификатор торгового партнера
    /// </summary>
    public int subdealerID;
    /// <summary>
    /// Данные клиента
    /// </summary>
    public ClientConnectionData client;
    /// <summary>
    /// Макс. допустимое кол-во строк в отчете
    /// </summary>
    public int maxReportSelect;

    /// <summary>
    /// Обязательные установки
    /// </summary>
    protected virtual void SetKey(Key K, DataRow R)
    {
      K.Code = (String)R["Code"];
      K.Mask = (String)R["KeyMask"];

      // A mask with a date part gets its key prepared from the report period. MakeReport later
      // prints Values[i] for positions that have no caption.
      if (K.Mask.IndexOf(".yy") > -1 || K.Mask.IndexOf("dd.") > -1)
      {
        DateTime df, dt;
        df = DateTime.Parse(dateFrom);
        dt = DateTime.Parse(dateTo);
        K.Prepare(df, dt);
      }
    }

    public virtual Boolean Set(DataSet Declaration)
    {
      m_Declaration = Declaration; // Декларация

      DataTable Table;
      DataRow[] Rows;
      DataRow Row;

      m_RowKey.Autoincrement = true;
      Rows = m_Declaration.Tables["Param"].Select("Name='RowIdx'");
      if (Rows.Length != 0)
      {
        // RowIdx is a position in the Row table, not an Id. The caption filter then uses that
        // row's Id as ParentId.
        Row = m_Declaration.Tables["Row"].Rows[Int32.Parse(Rows[0]["Value"] as String)];
        SetKey(m_RowKey, Row);
        m_RowCaptionFactory = new CaptionFactory(
            m_Declaration.Tables["RowCaption"],
            "Checked=true AND ParentId=" + Row["Id"].ToString());
      }

      Rows = m_Declaration.Tables["Param"].Select("Name='ColIdx'");
      if (Rows.Length != 0)
      {
        Row = m_Declaration.Tables["Col"].Rows[Int32.Parse(Rows[0]["Value"] as String)];
        SetKey(m_ColKey, Row);
        m_ColCaptionFactory = new CaptionFactory(
            m_Declaration.Tables["ColCaption"],
            "Checked=true AND ParentId=" + Row["Id"].ToString());
      }

      m_CellFactory = new CellFactory(m_Declaration.Tables["Field"]);
      // Grand total starts as a zero cell from the base factory, before any subclass replaces
      // m_CellFactory.
      Total = m_CellFactory.CreateZero();

      RepType = ExecuteReport.SQL;

      // сортировка
      Table = m_Declaration.Tables["Sort"];
      if (Table != null && Table.Rows.Count > 0)
      {
        sortDirection = (SortDirection)Table.Rows[0]["Direction"];

        DataTable Fields = m_Declaration.Tables["Field"];
        for (int i = 0; i < Fields.Rows.Count; i++)
        {
          // A sort code that matches a data field sorts by row totals. sortColumn is the field's
          // position in the Field table.
          if (Fields.Rows[i]["Code"].ToString() == Table.Rows[0]["Code"].ToString())
          {
            sortColumn = i;
            sortData = SortData.RowData;
            break;
          }
        }

        int pid = (int)Table.Rows[0]["ParentId"];
        // A non-zero ParentId means the sort code belongs to a row caption. Then it overrides any
        // data-field match, and sortColumn is the position among checked captions of that parent.
        if (pid != 0)
        {
          // This changes the shared DefaultView filter of RowCaption, which other users of that
          // view will see.
          m_Declaration.Tables["RowCaption"].DefaultView.RowFilter = "Checked=true AND ParentId=" + pid.ToString();
          Fields = m_Declaration.Tables["RowCaption"].DefaultView.ToTable();
          for (int i = 0; i < Fields.Rows.Count; i++)
          {
            if (Fields.Rows[i]["Code"].ToString() == Table.Rows[0]["Code"].ToString())
            {
              sortColumn = i;
              sortData = SortData.RowCaption;
              if (Fields.Rows[i]["Type"].ToString() == "Num")
              {
                sortType = SortType.Num;
              }
              break;
            }
          }
        }
      }

      return true;
    }

    /// <summary>
    /// Подготовка данных для построения отчета
    /// </summary>
    public void PrepareReportData(DataTable SrcTable)
    {
      Int32 RowIdx, ColIdx;
      foreach (DataRow SrcRow in SrcTable.Rows)
      {
        RowIdx = m_RowKey.GetIdx(SrcRow);
        // Row indices are handed out in order, so reaching maxReportSelect means the result would
        // have more rows than allowed. The whole build stops with an exception.
        if (RowIdx >= maxReportSelect)
          throw new Exception(String.Concat("Отчет больше допустимого порога: ", maxReportSelect, " строк"));
        ColIdx = m_ColKey.GetIdx(SrcRow);

        Cell Cell, DestCell;
        // Cells are keyed "row:col", for example "3:1". The first source row copies its cell and
        // later rows are merged into it by the factory.
        DestCell = (Cell)m_Data.Get(RowIdx.ToString() + ":" + ColIdx.ToString());
        Cell = m_CellFactory.Create(SrcRow);
        if (DestCell == null)
        {
          DestCell = new Cell(Cell);
        }
        else
        {
          m_CellFactory.Update(DestCell, new Cell(Cell));
        }
        m_Data.Set(RowIdx.ToString() + ":" + ColIdx.ToString(), DestCell);

        // итоги по столбцу
        DestCell = (Cell)m_ColTotal.Get(ColIdx.ToString());
        if (DestCell == null)
        {
          DestCell = new Cell(Cell);
        }
        else
        {
          m_CellFactory.Update(DestCell, new Cell(Cell));
        }
        m_ColTotal.Set(ColIdx.ToString(), DestCell);

        // иторы по строке
        DestCell = (Cell)m_RowTotal.Get(RowIdx.ToString());
        if (DestCell == null)
        {
          DestCell = new Cell(Cell);
        }
        else
        {
          m_CellFactory.Update(DestCell, new Cell(Cell));
        }
        m_RowTotal.Set(RowIdx.ToString(), DestCell);

        // Заполняем заголовки строк и столбцов при построении результата
        m_RowCaption.Set(RowIdx.ToString(), m_RowCaptionFactory.Create(SrcRow));
        m_ColCaption.Set(ColIdx.ToString(), m_ColCaptionFactory.Create(SrcRow));

        // Заполняем общий итог
        m_CellFactory.Update(Total, new Cell(Cell));

      }
    }

    /// <summary>
    /// Формирование результата для отображения на форме
    /// </summary>
    /// <returns>Результирующая таблица</returns>
    public DataTable MakeReport()
    {
      DataTable Dest = new DataTable("Report");
      Int32 r, c, fieldcount;

      // сортировка подготовленных результатов по выбранной ссылке
      List<KeyValue> sortList = null;

      if (sortData == SortData.RowData)
      {
        // The chosen sort order is shared by data, captions and row totals, so all three are read
        // in the same row order.
        m_RowTotal.Sort(sortColumn, sortDirection, sortType);
        sortList = m_RowTotal.sortList;
      }
      else
      {
        m_RowCaption.Sort(sortColumn, sortDirection, sortType);
        sortList = m_RowCaption.sortList;
      }
      m_Data.sortList = sortList;
      m_RowCaption.sortList = sortList;
      m_RowTotal.sortList = sortList;

      // Создаем колонки таблицы результата
      fieldcount = 0;

      fieldcount = m_RowCaptionFactory.FieldCount;

      Int32 colcount;
      colcount = Math.Max(m_ColCaption.Count, m_ColKey.Count);

      // Width is the row caption fields, plus one block per column, plus one more block for row
      // totals when there is more than one column. Each block is as wide as the larger of the cell
      // field count and the column caption field count. For example, 2 captions, 3 columns and
      // block width 2 give 2 + 4 * 2 = 10 columns.
      fieldcount += (colcount > 1 ? colcount + 1 : colcount) * Math.Max(m_CellFactory.FieldCount, m_ColCaptionFactory.FieldCount);

      for (Int32 i = 0; i < fieldcount; i++)
      {
        Dest.Columns.Add("C" + i.ToString(), typeof(String));
      }

      Int32 rc;

      // Шапка итогов по столбцам
      DataRow DestRow;
      DestRow = Dest.NewRow();
      rc = 0;
      rc = m_RowCaptionFactory.FieldCount;

      // Column caption row. Date keys without captions print the key value in the first cell of
      // their block.
      for (c = 0; c < colcount; c++)
      {
        String[] ColCaptions = (String[])m_ColCaption.Get(c.ToString());
        if (ColCaptions != null)
        {
          for (Int32 i = 0; i < m_ColCaptionFactory.FieldCount; i++)
          {
            DestRow[rc + i] = ColCaptions[i];
          }
        }
        else if (m_ColKey.Mask.IndexOf(".yy") > -1 || m_ColKey.Mask.IndexOf("dd.") > -1)
        {
          DestRow[rc] = m_ColKey.Values[c];
        }
        rc += Math.Max(m_CellFactory.FieldCount, m_ColCaptionFactory.FieldCount);
      }
      // Пустая шапка итогов по столбцам для позиции общего итога по строкам
      if (m_CellFactory.FieldCount > 0 && colcount > 1)
        DestRow[rc] = Resources.ReportRows_Total;
      // Защита от создания пустых строк  
      for (Int32 i = 0; i < DestRow.ItemArray.Length; i++)
      {
        if (DestRow[i].ToString() != "")
        {
          Dest.Rows.Add(DestRow);
          break;
        }
      }

      //----------------

      // Шапка столбцов результата
      DestRow = Dest.NewRow();
      rc = 0;

      // Шапка строк отчета
      String[] Captions;
      Captions = m_RowCaptionFactory.Name;
      for (c = 0; c < Captions.Length; c++)
      {
        DestRow[rc++] = Captions[c];
      }

      // Построение ячеек результата
      String[] Names;
      Names = m_CellFactory.Name;

      Int32 cc;
      cc = (colcount > 1 ? colcount + 1 : colcount);

      for (Int32 i = 0; i < cc; i++)
      {
        rc = m_RowCaptionFactory.FieldCount;
        rc += i * Math.Max(m_CellFactory.FieldCount, m_ColCaptionFactory.FieldCount);
        for (c = 0; c < Names.Length; c++)
        {
          DestRow[rc++] = Names[c];
        }
      }
      Dest.Rows.Add(DestRow);

      //-------------------------

      // Построение результата
      Cell Cell = null;
      rc = 0;
      // Row count takes the larger of the key's known count and the rows that actually received
      // data, so prepared date rows with no data still appear.
      for (r = 0; r < Math.Max(m_RowKey.Count, m_RowTotal.Count); r++)
      {
        DestRow = Dest.NewRow();

        rc = 0;

        Captions = null;
        for (c = 0; c < m_RowCaptionFactory.FieldCount; c++)
        {
          Captions = (String[])m_RowCaption.Get(r.ToString());
          if (Captions != null)
          {
            DestRow[rc + c] = Captions[c];
          }
          else if (m_RowKey.Mask.IndexOf(".yy") > -1 || m_RowKey.Mask.IndexOf("dd.") > -1)
          {
            DestRow[rc] = m_RowKey.Values[r];
          }
        }
        rc = m_RowCaptionFactory.FieldCount;
        for (c = 0; c < colcount; c++)
        {
          // A missing cell, with no data for that row and column, is passed to Print as null.
          Cell = (Cell)m_Data.Get(r.ToString() + ":" + c.ToString());
          rc = m_RowCaptionFactory.FieldCount;
          rc += c * Math.Max(m_CellFactory.FieldCount, m_ColCaptionFactory.FieldCount);
          for (Int32 i = 0; i < m_CellFactory.FieldCount; i++)
          {
            DestRow[rc + i] = m_CellFactory.Print(Cell, i);
          }
        }
        rc = m_RowCaptionFactory.FieldCount;
        rc += colcount * Math.Max(m_CellFactory.FieldCount, m_ColCaptionFactory.FieldCount);
        if (colcount > 1)
        {
          Cell = (Cell)m_RowTotal.Get(r.ToString());
          for (c = 0; c < m_CellFactory.FieldCount; c++)
          {
            DestRow[rc + c] = m_CellFactory.Print(Cell, c);
          }
        }
        Dest.Rows.Add(DestRow);
      }

      //----------------------

      // Итоги по столбцу(строка итогов)
      if (Dest.Rows.Count > 2 && m_CellFactory.FieldCount > 0)
      {
        DestRow = Dest.NewRow();
        DestRow[0] = Resources.ReportRows_Total;

        rc = m_RowCaptionFactory.FieldCount;
        for (c = 0; c < colcount; c++)
        {
          Cell = (Cell)m_ColTotal.Get(c.ToString());
          for (Int32 i = 0; i < m_CellFactory.FieldCount; i++)
          {
            DestRow[rc + i] = m_CellFactory.Print(Cell, i);
          }
          rc += Math.Max(m_CellFactory.FieldCount, m_ColCaptionFactory.FieldCount);
        }

        if (colcount > 1)
        {
          for (c = 0; c < m_CellFactory.FieldCount; c++)
          {
            DestRow[rc + c] = m_CellFactory.Print(Total, c);
          }
        }
        Dest.Rows.Add(DestRow);
      }

      return Dest;
    }

    /// <summary>
    /// Формирует sql для выполнения
    /// </summary>
    /// <param name="dateFrom">начальная дата</param>
    /// <param name="dateTo">конечная дата</param>
    /// <returns>sql</returns>
    public virtual SqlCommand Sql(string dateFrom, string dateTo)
    {
      return new SqlCommand("select NULL");
    }

    public ExecuteReport RepType;
    /// <summary>
    /// Покрывает ли представленный отчет весь отчетный период или представляет только срез за день
    /// </summary>
    public Boolean DayByDayProcessing;

    /// <summary>
    /// Формирует конечную дату в формат, понятный серверу
    /// </summary>
    /// <param name="dateTo">конечная дата</param>
    /// <returns>переданная дата</returns>
    public string FormatDateTo(string dateTo)
    {
      DateTime to = DateTime.Parse(dateTo);
      // Moves the end of the period back by 2 ms so an inclusive BETWEEN does not take rows
      // stamped exactly at the end time. For example, 10:00:00 becomes 09:59:59.998.
      return to.AddMilliseconds(-2d).ToString("yyyy-MM-dd HH:mm:ss.fff");
    }

    /// <summary>
    ///Установка условий для параметра FiscalFlag
    /// </summary>
    protected void SetConditionsFlags(DataTable conditionTable, ref int flags, ref int ignoreFlags)
    {
      // ignoreFlags should start at -1 (every bit ignored). Callers compare against -1 to decide
      // whether to add any flag filter.
      SetConditionsFlags(conditionTable, PaymentFlags.Fiscal, ref flags, ref ignoreFlags);
      SetConditionsFlags(conditionTable, PaymentFlags.Card, ref flags, ref ignoreFlags);
    }
    /// <summary>
    /// Установка условий для параметра FiscalFlag, представляющего опредленный признак(flag)
    /// </summary>
    protected void SetConditionsFlags(DataTable conditionTable, PaymentFlags flag, ref int flags, ref int ignoreFlags)
    {
      // Looks for a condition with code "<flag>Flags". A value of "1" requires the bit to be set,
      // "0" requires it to be clear, and anything else, or no row, leaves the bit ignored.
      DataRow[] rows = conditionTable.Select(string.Format("Code='{0}Flags'", flag.ToString()));
      if (rows.Length != 0)
      {
        string sValue = (string)rows[0]["Value"];
        if (sValue == "0")
        {
          // Clearing the ignore bit while the wanted bit stays 0 makes the query require the flag
          // to be absent.
          ignoreFlags &= ~((int)flag);
          return;
        }
        if (sValue == "1")
        {
          flags |= (int)flag;
          ignoreFlags &= ~((int)flag);
        }
      }

    }
  }
}
