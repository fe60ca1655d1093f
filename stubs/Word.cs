// Stand-in for Microsoft Word's automation library (Microsoft.Office.Interop.Word), which NuGet here does not serve.
// Word itself is a host program and is not rebuilt: a document is its file's text, a range is a span of that text,
// and a table is left as the text it is made from. Only the members that the program calls are here.
// On Windows with Word installed, a reference to Word's own interop assembly takes the place of this file.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("73b50d66-942e-4067-9201-c702799cf191"), CoClass(typeof(ApplicationClass))]
    public interface Application
    {
        Documents Documents { get; }
        bool Visible { get; set; }
        Application Application { get; }
        Selection Selection { get; }
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public class ApplicationClass : Application
    {
        internal Document ActiveDocument;

        public ApplicationClass()
        {
            Documents = new Documents(this);
            Selection = new Selection(this);
        }

        public Documents Documents { get; }
        public bool Visible { get; set; }
        public Application Application => this;
        public Selection Selection { get; }

        /// <summary>
        /// Here Quit ignores its arguments and only clears the active document, whereas Word's Quit
        /// ends the Word process and saves according to SaveChanges.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            ActiveDocument = null;
        }
    }

    public class Documents
    {
        private readonly ApplicationClass application;

        internal Documents(ApplicationClass application)
        {
            this.application = application;
        }

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            return OpenFile(FileName);
        }

        public Document Open(ref object FileName, object ConfirmConversions, object ReadOnly, object AddToRecentFiles,
            object PasswordDocument, object PasswordTemplate, object Revert, object WritePasswordDocument,
            object WritePasswordTemplate, object Format)
        {
            return OpenFile(FileName);
        }

        private Document OpenFile(object fileName)
        {
            application.ActiveDocument = new Document(application, fileName.ToString());
            application.Selection.Start = 0;
            application.Selection.End = 0;
            return application.ActiveDocument;
        }
    }

    public class Document
    {
        private readonly ApplicationClass application;
        private readonly string fileName;
        internal string Text;

        internal Document(ApplicationClass application, string fileName)
        {
            this.application = application;
            this.fileName = fileName;
            Text = File.ReadAllText(fileName);
        }

        public Range Content => new Range(application, this, 0, Text.Length);

        public void Save()
        {
            File.WriteAllText(fileName, Text);
        }

        public void SaveAs(object FileName, object FileFormat)
        {
            File.WriteAllText(FileName.ToString(), Text);
        }

        /// <summary>
        /// The body is empty here, whereas Word closes the document and saves it according to
        /// SaveChanges.
        /// </summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }

    public class Selection
    {
        private readonly ApplicationClass application;
        internal int Start;
        internal int End;

        internal Selection(ApplicationClass application)
        {
            this.application = application;
            Find = new Find(application);
        }

        public Find Find { get; }
        public Range Range => new Range(application, application.ActiveDocument, Start, End);
        public Tables Tables { get; } = new Tables();
    }

    public class Find
    {
        private readonly ApplicationClass application;

        internal Find(ApplicationClass application)
        {
            this.application = application;
        }

        /// <summary>
        /// This Find always searches the whole text from its start, case-sensitively, ignores every
        /// option and never replaces, whereas Word's Find starts at the selection and follows
        /// MatchCase, Forward, Wrap and Replace.
        /// </summary>
        public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards,
            ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format,
            ref object ReplaceWith, ref object Replace, ref object MatchKashida, ref object MatchDiacritics,
            ref object MatchAlefHamza, ref object MatchControl)
        {
            string text = FindText.ToString();
            int start = application.ActiveDocument.Text.IndexOf(text, StringComparison.Ordinal);
            if (start < 0)
            {
                return false;
            }
            application.Selection.Start = start;
            application.Selection.End = start + text.Length;
            return true;
        }
    }

    public class Range
    {
        private readonly ApplicationClass application;
        private readonly Document document;
        private readonly int start;
        private int end;

        internal Range(ApplicationClass application, Document document, int start, int end)
        {
            this.application = application;
            this.document = document;
            this.start = start;
            this.end = end;
        }

        public Application Application => application;

        public string Text
        {
            get { return end > start ? document.Text.Substring(start, end - start) : null; }
            set
            {
                document.Text = document.Text.Remove(start, end - start).Insert(start, value);
                end = start + value.Length;
            }
        }

        public void Select()
        {
            application.Selection.Start = start;
            application.Selection.End = end;
        }

        /// <summary>
        /// This does nothing here, whereas Word turns the range's text into a table, split at
        /// Separator.
        /// </summary>
        public void ConvertToTable(ref object Separator, ref object NumRows, ref object NumColumns, ref object InitialColumnWidth,
            ref object Format, ref object ApplyBorders, ref object ApplyShading, ref object ApplyFont, ref object ApplyColor,
            ref object ApplyHeadingRows, ref object ApplyLastRow, ref object ApplyFirstColumn, ref object ApplyLastColumn,
            ref object AutoFit, ref object AutoFitBehavior, ref object DefaultTableBehavior)
        {
        }
    }

    public class Tables
    {
        /// <summary>
        /// Any index gives a new, unrelated table here, whereas Word returns the existing table at
        /// that 1-based index.
        /// </summary>
        public Table this[int index] => new Table();
    }

    public class Table
    {
        public Borders Borders { get; } = new Borders();
    }

    public class Borders
    {
        public int Enable { get; set; }
    }

    public enum WdSaveFormat
    {
        wdFormatDocumentDefault = 16
    }

    public enum WdTableFieldSeparator
    {
        wdSeparateByTabs = 1
    }
}
