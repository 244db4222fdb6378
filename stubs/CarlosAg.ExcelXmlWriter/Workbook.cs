// Stands in for CarlosAg.ExcelXmlWriter: a workbook of worksheets, rows, cells and styles saved as a SpreadsheetML 2003 (XML Spreadsheet) file.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;

namespace CarlosAg.ExcelXmlWriter
{
    /// <summary>
    /// Only String and Number exist in this stub, unlike CarlosAg.ExcelXmlWriter, whose DataType
    /// also has values such as DateTime and Boolean.
    /// </summary>
    public enum DataType { String, Number }

    /// <summary>
    /// Only Automatic and Center exist in this stub, unlike the library, whose
    /// StyleHorizontalAlignment also has values such as Left and Right.
    /// </summary>
    public enum StyleHorizontalAlignment { Automatic, Center }

    public class Workbook
    {
        internal const string Ns = "urn:schemas-microsoft-com:office:spreadsheet";

        public Workbook()
        {
            Worksheets = new WorksheetCollection();
            Styles = new WorksheetStyleCollection();
        }

        /// <summary>
        /// Elements in the default namespace, attributes with the ss: prefix, as spreadsheet
        /// programs write them.
        /// </summary>
        internal static void Start(XmlWriter writer, string name)
        {
            writer.WriteStartElement("", name, Ns);
        }

        internal static void Attribute(XmlWriter writer, string name, string value)
        {
            writer.WriteAttributeString("ss", name, Ns, value);
        }

        public WorksheetCollection Worksheets { get; private set; }

        public WorksheetStyleCollection Styles { get; private set; }

        public void Save(string filename)
        {
            var settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using (XmlWriter writer = XmlWriter.Create(filename, settings))
            {
                writer.WriteStartDocument();
                writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                Start(writer, "Workbook");
                writer.WriteAttributeString("xmlns", "ss", null, Ns);
                if (Styles.Items.Count > 0)
                {
                    Start(writer, "Styles");
                    foreach (WorksheetStyle style in Styles.Items)
                        style.Write(writer);
                    writer.WriteEndElement();
                }
                foreach (Worksheet sheet in Worksheets.Items)
                    sheet.Write(writer);
                writer.WriteEndElement();
            }
        }
    }

    public class WorksheetCollection
    {
        internal readonly List<Worksheet> Items = new List<Worksheet>();

        public Worksheet Add(string name)
        {
            var sheet = new Worksheet(name);
            Items.Add(sheet);
            return sheet;
        }
    }

    public class Worksheet
    {
        private readonly string name;

        internal Worksheet(string name)
        {
            this.name = name;
            Table = new WorksheetTable();
        }

        public WorksheetTable Table { get; private set; }

        internal void Write(XmlWriter writer)
        {
            Workbook.Start(writer, "Worksheet");
            Workbook.Attribute(writer, "Name", name);
            Table.Write(writer);
            writer.WriteEndElement();
        }
    }

    public class WorksheetTable
    {
        public WorksheetTable()
        {
            Columns = new WorksheetColumnCollection();
            Rows = new WorksheetRowCollection();
        }

        public WorksheetColumnCollection Columns { get; private set; }

        public WorksheetRowCollection Rows { get; private set; }

        internal void Write(XmlWriter writer)
        {
            Workbook.Start(writer, "Table");
            foreach (WorksheetColumn column in Columns.Items)
                column.Write(writer);
            foreach (WorksheetRow row in Rows.Items)
                row.Write(writer);
            writer.WriteEndElement();
        }
    }

    public class WorksheetColumnCollection
    {
        internal readonly List<WorksheetColumn> Items = new List<WorksheetColumn>();

        public WorksheetColumn Add(int width)
        {
            var column = new WorksheetColumn { width = width };
            Items.Add(column);
            return column;
        }
    }

    public class WorksheetColumn
    {
        internal int width;

        public string StyleID { get; set; }

        public bool AutoFitWidth { get; set; }

        internal void Write(XmlWriter writer)
        {
            Workbook.Start(writer, "Column");
            if (!string.IsNullOrEmpty(StyleID))
                Workbook.Attribute(writer, "StyleID", StyleID);
            if (AutoFitWidth)
                Workbook.Attribute(writer, "AutoFitWidth", "1");
            Workbook.Attribute(writer, "Width", width.ToString(CultureInfo.InvariantCulture));
            writer.WriteEndElement();
        }
    }

    public class WorksheetRowCollection
    {
        internal readonly List<WorksheetRow> Items = new List<WorksheetRow>();

        public WorksheetRow Add()
        {
            var row = new WorksheetRow();
            Items.Add(row);
            return row;
        }
    }

    public class WorksheetRow
    {
        public WorksheetRow()
        {
            Cells = new WorksheetCellCollection();
        }

        public WorksheetCellCollection Cells { get; private set; }

        internal void Write(XmlWriter writer)
        {
            Workbook.Start(writer, "Row");
            foreach (WorksheetCell cell in Cells.Items)
                cell.Write(writer);
            writer.WriteEndElement();
        }
    }

    public class WorksheetCellCollection
    {
        internal readonly List<WorksheetCell> Items = new List<WorksheetCell>();

        public WorksheetCell Add(string text)
        {
            var cell = new WorksheetCell(text, DataType.String, null);
            Items.Add(cell);
            return cell;
        }

        public int Add(WorksheetCell cell)
        {
            Items.Add(cell);
            return Items.Count - 1;
        }
    }

    public class WorksheetCell
    {
        private readonly string text;
        private readonly DataType type;
        private readonly string styleID;

        public WorksheetCell(string text, DataType type, string styleID)
        {
            this.text = text ?? string.Empty;
            this.type = type;
            this.styleID = styleID;
        }

        internal void Write(XmlWriter writer)
        {
            Workbook.Start(writer, "Cell");
            if (!string.IsNullOrEmpty(styleID))
                Workbook.Attribute(writer, "StyleID", styleID);
            // A number written in the local format ("12,5") is written in the file's format
            // ("12.5"); text that is no number stays a string, as a spreadsheet would reject it.
            double number = 0;
            bool isNumber = type == DataType.Number
                && double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out number);
            Workbook.Start(writer, "Data");
            Workbook.Attribute(writer, "Type", isNumber ? "Number" : "String");
            writer.WriteString(isNumber ? number.ToString("R", CultureInfo.InvariantCulture) : text);
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
    }

    public class WorksheetStyleCollection
    {
        internal readonly List<WorksheetStyle> Items = new List<WorksheetStyle>();

        public WorksheetStyle Add(string id)
        {
            var style = new WorksheetStyle(id);
            Items.Add(style);
            return style;
        }
    }

    public class WorksheetStyle
    {
        private readonly string id;

        internal WorksheetStyle(string id)
        {
            this.id = id;
            Font = new WorksheetStyleFont();
            Alignment = new WorksheetStyleAlignment();
        }

        public WorksheetStyleFont Font { get; private set; }

        public WorksheetStyleAlignment Alignment { get; private set; }

        public string NumberFormat { get; set; }

        internal void Write(XmlWriter writer)
        {
            Workbook.Start(writer, "Style");
            Workbook.Attribute(writer, "ID", id);
            if (Alignment.Horizontal != StyleHorizontalAlignment.Automatic)
            {
                Workbook.Start(writer, "Alignment");
                Workbook.Attribute(writer, "Horizontal", Alignment.Horizontal.ToString());
                writer.WriteEndElement();
            }
            Workbook.Start(writer, "Font");
            if (!string.IsNullOrEmpty(Font.FontName))
                Workbook.Attribute(writer, "FontName", Font.FontName);
            if (Font.Size > 0)
                Workbook.Attribute(writer, "Size", Font.Size.ToString(CultureInfo.InvariantCulture));
            if (Font.Bold)
                Workbook.Attribute(writer, "Bold", "1");
            writer.WriteEndElement();
            if (!string.IsNullOrEmpty(NumberFormat))
            {
                Workbook.Start(writer, "NumberFormat");
                Workbook.Attribute(writer, "Format", NumberFormat);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
    }

    public class WorksheetStyleFont
    {
        public string FontName { get; set; }

        public int Size { get; set; }

        public bool Bold { get; set; }
    }

    public class WorksheetStyleAlignment
    {
        public StyleHorizontalAlignment Horizontal { get; set; }
    }
}
