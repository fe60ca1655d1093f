/*
 * Builds a preview by writing the shared MainWindow editor to a file and, for RTF files, letting
 * Word replace two search strings with tables built from two data grids. The file is then read
 * back as RTF into a FlowDocument shown by the reader. The two exports run one after the other on
 * the same file, each opening it, editing it, saving it and quitting its own Word instance through
 * CloseApp. Any failure surfaces in an error message box shown by the constructor.
 */
using System;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows;
using System.IO;
using System.Windows.Forms;
using System.Data;
using Word = Microsoft.Office.Interop.Word;
using System.Reflection;

namespace AR_Plus.pages
{
    public partial class Page_Preview : System.Windows.Controls.Page
    {
        private System.Windows.Controls.DataGrid oDataGrid;
        private System.Windows.Controls.DataGrid oDataGrid1;

        public Page_Preview(string outputfile, System.Windows.Controls.DataGrid dataGrid, System.Windows.Controls.DataGrid dataGrid1)
        {
            InitializeComponent();

            try
            {
                // Both grids are stored before Save runs, because Save reads these fields instead
                // of taking the grids as arguments.
                oDataGrid = dataGrid;
                oDataGrid1 = dataGrid1;

                Save(outputfile);

                FlowDocument flowDocument = new FlowDocument();
                TextRange textRange = new TextRange(flowDocument.ContentStart, flowDocument.ContentEnd);

                // The file is read back only after Save has returned, and it is parsed as RTF
                // whatever its extension.
                using (FileStream fileStream = File.Open(outputfile, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    textRange.Load(fileStream, System.Windows.DataFormats.Rtf);
                }

                flowDocumentReader.Document = flowDocument;
            }

            catch (Exception ex)
            {
                // On failure the message is shown and flowDocumentReader gets no new document,
                // since the assignment above is skipped.
                MessageBoxCustom msgBox = new MessageBoxCustom("Exception occured:\n" + ex.Message.ToString(), MessageType.Error, MessageButtons.Ok);
                msgBox.ShowDialog();
            }
        }

        /// <summary>
        /// Saves the editor content to the given file and, for RTF files, inserts the grid tables.
        /// </summary> 
        /// <param name="currentFile"></param>
        private void Save(string currentFile)
        {
            try
            {
                if (Path.GetExtension(currentFile).ToUpper() == ".RTF")
                {
                    MainWindow.gRichtextbox.SaveFile(currentFile);
                    // The second export works on the file as already changed and saved by the
                    // first.
                    Export_Data_To_Word(oDataGrid, currentFile, Constants.searchStringFirstGrid);
                    Export_Data_To_Word(oDataGrid1, currentFile, Constants.searchStringSecondGrid);
                }

                else
                {
                    // Non-RTF files get only the editor's plain Text, with no grid tables
                    // inserted.
                    StreamWriter writer = new StreamWriter(currentFile);
                    writer.Write(MainWindow.gRichtextbox.Text);
                    writer.Close();
                    MainWindow.gRichtextbox.SelectionStart = 0;
                    MainWindow.gRichtextbox.SelectionLength = 0;
                }

                MainWindow.gRichtextbox.Modified = false;

            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Export_Data_To_Word(System.Windows.Controls.DataGrid datagrid, string filename, string SearchString)
        {
            Word.Application wordApp = null;
            Word.Document oDoc = null;
            try
            {
                string tab = "";
                object numRows;
                object numColumns;

                // GetGridData fills tab with the grid text and returns row and column counts as
                // objects, which ConvertToTable later takes by ref. A true result ends the export
                // before Word is started.
                if (GridCalculations.GetGridData(datagrid, ref tab, out numRows, out numColumns))
                {
                    return;
                }

                // Creating a new Word Application 
                wordApp = new Word.Application();

                Word.Documents doccol = wordApp.Documents;
                object oFileName = filename;

                oDoc = doccol.Open(ref oFileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                wordApp.Visible = false;

                // Find is taken from the application's Selection, so a successful Execute moves
                // that selection onto the found text, which MyRange then holds.
                Word.Find findText = oDoc.Content.Application.Selection.Find;

                object findText_str = SearchString;
                object missing = Type.Missing;

                // Calling find method for searching text for first table entry.
                bool found = findText.Execute(ref findText_str, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);

                Word.Range MyRange = oDoc.Content.Application.Selection.Range;

                // When the search string is not found, CloseApp still saves the document and quits
                // Word, and no table is added.
                if (!found || MyRange.Text == null)
                {
                    CloseApp(wordApp, oDoc);
                    return;
                }

                // The search text is overwritten with the grid text. Line breaks become two
                // spaces, while tabs stay as the field separators that ConvertToTable splits on.
                MyRange.Text = tab.Replace(Environment.NewLine, "  ");

                // Set Numbers of columns and rows in Word Table which is grid one
                object Seperator = Word.WdTableFieldSeparator.wdSeparateByTabs;
                MyRange.ConvertToTable(ref Seperator, ref numRows, ref numColumns, ref missing, ref missing, ref missing,
                ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);

                //enable borders
                MyRange.Select();
                // Tables[1] is the first table inside the selection made from MyRange, which is
                // the table just created.
                wordApp.Application.Selection.Tables[1].Borders.Enable = 1;

                CloseApp(wordApp, oDoc);
            }

            catch (Exception ex)
            {
                CloseApp(wordApp, oDoc);
                throw ex;
            }

        }
        /// <summary>
        /// Saves and closes the document before quitting Word. Either argument may be null, so it
        /// can run from the catch block whichever step failed.
        /// </summary>
        private static void CloseApp(Word.Application ap, Word.Document oDoc)
        {
            object missing = Type.Missing;
            if (oDoc != null)
            {
                oDoc.Save();
                oDoc.Close(ref missing, ref missing, ref missing);
            }

            object oMissing = Type.Missing;
            if (ap != null)
            {
                ap.Quit(ref oMissing, ref oMissing, ref missing);
            }
        }

    }
}
