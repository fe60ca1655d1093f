/*
 * Flattens the rows bound to a WPF DataGrid into one tab-separated string and reports its row and
 * column counts. Each item is read either as a DataRowView, whose column values are converted to
 * strings, or as a LiteratureReview, whose five findings are taken in order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Controls;

namespace AR_Plus
{
    public static class GridCalculations
    {
        // Appends the cells tab-separated; returns true when no cell holds any text.
        public static bool GetGridData(DataGrid dataGrid, ref string text, out object rows, out object columns)
        {
            List<string> cells = new List<string>();
            int rowCount = 0;
            int columnCount = 0;
            foreach (var item in dataGrid.ItemsSource)
            {
                string[] rowCells;
                if (item is DataRowView)
                {
                    rowCells = (item as DataRowView).Row.ItemArray.Select(cell => cell.ToString()).ToArray();
                }
                else
                {
                    var x = (item as LiteratureReview);
                    rowCells = new[] { x.Findings1, x.Findings2, x.Findings3, x.Findings4, x.Findings5 };
                }
                cells.AddRange(rowCells);
                // The reported column count is the widest row's length, so rows of 3 and 5 cells
                // report 5.
                columnCount = Math.Max(columnCount, rowCells.Length);
                rowCount++;
            }
            // All rows are joined with tabs only and no row break, so the row and column counts
            // are the only record of where rows end.
            text += String.Join("\t", cells);
            rows = rowCount;
            columns = columnCount;
            return cells.All(String.IsNullOrWhiteSpace);
        }
    }
}
