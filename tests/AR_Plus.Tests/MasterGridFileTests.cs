/*
 * Checks that Helper.DataTableFromTextFile reads a grid file in which each cell is followed by the
 * first grid's separator, and that it returns null for a path with no file.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace AR_Plus.Tests
{
    public class MasterGridFileTests
    {
        [Fact]
        public void LoadReadsTheCellsThatSaveWrote()
        {
            string sep = Constants.searchStringFirstGrid;
            string path = Path.GetTempFileName();
            // Every line ends with a separator, and row A has an empty third cell, so the test
            // requires that a trailing separator adds no column and that empty cells are kept.
            File.WriteAllLines(path, new[]
            {
                "Murid A" + sep + "40" + sep + "" + sep + "65" + sep + "Meningkat" + sep,
                "Murid B" + sep + "55" + sep + "60" + sep + "70" + sep + "Meningkat" + sep
            });

            DataTable table = Helper.DataTableFromTextFile(path, sep);
            File.Delete(path);

            Assert.Equal(new[] { "Findings1", "Findings2", "Findings3", "Findings4", "Findings5" },
                table.Columns.Cast<DataColumn>().Select(column => column.ColumnName));
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal(new object[] { "Murid A", "40", "", "65", "Meningkat" }, table.Rows[0].ItemArray);
            Assert.Equal(new object[] { "Murid B", "55", "60", "70", "Meningkat" }, table.Rows[1].ItemArray);
        }

        [Fact]
        public void LoadOfAMissingGridFileGivesNull()
        {
            // A new GUID name ensures that no file exists at this path.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");

            Assert.Null(Helper.DataTableFromTextFile(path, Constants.searchStringFirstGrid));
        }
    }
}
