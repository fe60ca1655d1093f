/*
 * Builds a DataTable from a delimited text file, one row per line, adding string columns whenever
 * a wider line appears.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace AR_Plus
{
    public static class Helper
    {
        // One row per line; the grid files end every cell with the separator.
        public static DataTable DataTableFromTextFile(string path, string separator)
        {
            if (!File.Exists(path))
            {
                // A missing file gives null, not an empty table.
                return null;
            }

            DataTable table = new DataTable();
            foreach (string line in File.ReadAllLines(path))
            {
                List<string> cells = new List<string>(line.Split(new[] { separator }, StringSplitOptions.None));
                // A trailing separator leaves an empty last piece, so "a|b|" would split into
                // three cells; removing that piece keeps two.
                if (line.EndsWith(separator))
                {
                    cells.RemoveAt(cells.Count - 1);
                }
                while (table.Columns.Count < cells.Count)
                {
                    // Column names Findings1, Findings2 and so on match the LiteratureReview
                    // property names.
                    DataColumn column = table.Columns.Add("Findings" + (table.Columns.Count + 1), typeof(string));
                    // A later line with fewer cells gets this empty-string default in the columns
                    // it lacks.
                    column.DefaultValue = string.Empty;
                }
                table.Rows.Add(cells.ToArray());
            }
            return table;
        }
    }
}
