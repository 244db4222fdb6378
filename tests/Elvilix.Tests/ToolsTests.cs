/*
 * Pins the text formats of ToolsAndExtensions: number text that does not depend on the thread's
 * culture, DataTable and DataSet text that keeps types and nulls through a round trip, StringList
 * parsing, and service address building. The culture test switches to ru-RU, whose decimal
 * separator is a comma, and restores the saved culture in finally so later tests run on the
 * culture they started with. The two table tests share one sample table and one set of checks, so
 * both formats are held to the same types and nulls.
 */
using System;
using System.Data;
using System.Globalization;
using System.Threading;
using Elvilix.ToolsAndExtensions;
using Xunit;

namespace Elvilix.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void NumbersRoundTripWhateverTheCulture()
        {
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
            try
            {
                // Under ru-RU the text still uses "." and has no group separator.
                Assert.Equal("1234.5", Tools.FtoS(1234.5));
                Assert.Equal(14.25, Tools.OtoF(Tools.FtoS(14.25)));
                // what a user types with the culture's own separator
                Assert.Equal(1234.5, "1234,5".OtoF());
                Assert.Equal(1500.75, ((object)1500.75).OtoF());
                // Currency text always shows two decimals, so 153.5 becomes "153.50".
                Assert.Equal("153.50", 153.5.CurrencyToS());
                Assert.Equal(153.5, Tools.OtoF(153.5.CurrencyToS()));
                // callers turn the failure into 0 or a pink box
                Assert.Throws<FormatException>(() => "12a".OtoF());
                // A database null is not read as 0; it throws.
                Assert.Throws<InvalidCastException>(() => DBNull.Value.OtoF());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }

        private static DataTable sampleTable()
        {
            var table = new DataTable();
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Amount", typeof(double));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Date", typeof(DateTime));
            table.Columns.Add("Data", typeof(byte[]));
            // An empty string in the first row and DBNull in the second let the check tell ""
            // apart from a null.
            table.Rows.Add(7, 10.5, "", new DateTime(2024, 1, 31, 12, 0, 0), new byte[] { 0x37, 0x7a });
            // A row of nulls in every column shows that each column type carries its null through.
            table.Rows.Add(DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value);
            return table;
        }

        private static void assertSample(DataTable table)
        {
            Assert.Equal(new[] { typeof(int), typeof(double), typeof(string), typeof(DateTime), typeof(byte[]) },
                new[] { table.Columns[0].DataType, table.Columns[1].DataType, table.Columns[2].DataType,
                        table.Columns[3].DataType, table.Columns[4].DataType });
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal(7, table.Rows[0]["Id"]);
            Assert.Equal(10.5, table.Rows[0]["Amount"]);
            Assert.Equal("", table.Rows[0]["Name"]);
            Assert.Equal(new DateTime(2024, 1, 31, 12, 0, 0), table.Rows[0]["Date"]);
            Assert.Equal(new byte[] { 0x37, 0x7a }, table.Rows[0]["Data"]);
            foreach (object value in table.Rows[1].ItemArray)
                Assert.Equal(DBNull.Value, value);
        }

        [Fact]
        public void TableWireFormatKeepsTypesAndNulls()
        {
            // a table made without a name, as most callers make them
            assertSample(Tools.DataTableFromString(Tools.DataTableToString(sampleTable())));
        }

        [Fact]
        public void DataSetWireFormatKeepsTablesTypesAndNulls()
        {
            var dataSet = new DataSet();
            DataTable first = sampleTable();
            first.TableName = "News";
            dataSet.Tables.Add(first);
            // An empty table with a long column shows that a table's columns and types survive
            // even when it has no rows.
            dataSet.Tables.Add(new DataTable("Tags"));
            dataSet.Tables["Tags"].Columns.Add("TagId", typeof(long));

            DataSet read = dataSet.DataSetToString().DataSetFromString();

            Assert.Equal(2, read.Tables.Count);
            assertSample(read.Tables["News"]);
            Assert.Equal(typeof(long), read.Tables["Tags"].Columns["TagId"].DataType);
        }

        [Fact]
        public void StringListReadsEntriesWithTheGivenSeparator()
        {
            // Both strings are verbatim, so the separator is the two characters backslash and n,
            // not a line break. The value is everything after the first "=", which gives "a=b".
            var parameters = new StringList(@"Number=9161234567\nCABINET_USER=a=b", @"\n");
            Assert.Equal("9161234567", parameters["Number"]);
            Assert.Equal("a=b", parameters["CABINET_USER"]);

            // a search list: entries without '=' are keys, empty entries are dropped
            var search = new StringList("12; 15;", ";");
            // The space before 15 is dropped, and the trailing ";" leaves an empty entry that does
            // not count.
            Assert.Equal(new[] { "12", "15" }, search.Keys);

            // A null string gives an empty list rather than an exception.
            Assert.Empty(new StringList(null, ";"));
        }

        [Fact]
        public void ServiceAddressIsABaseForTheContractName()
        {
            // The address ends with the contract name and a trailing slash, so it can serve as a
            // base address.
            Assert.Equal("net.tcp://127.0.0.1:8000/ElvilixPaymentProcessing/",
                Tools.GetServiceAddress("net.tcp", "127.0.0.1", "ElvilixPaymentProcessing", 8000));
        }
    }
}
