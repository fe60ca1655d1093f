/*
 * Runs the main window of a section-by-section report editor. One page object per report section
 * is built up front and swapped into pageContainer when its navigation label is clicked, so every
 * section's text lives in those long-lived page fields. The save, load and clear routines all walk
 * the same fixed list of rich text boxes and two findings grids. They store each box as a XAML
 * package in a Master folder beside the executable, while authors and grid rows go to text files.
 * SaveDocument assembles every section, in numbered order, into the shared static gRichtextbox by
 * pasting through the clipboard. Preview and Word export both work from a temporary RTF path, and
 * a 60-second dispatcher timer can rerun the master-file save while a checkbox is on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.IO;
using System.Diagnostics;
using AR_Plus.pages;
using AR_Plus.Utilities;
using ExtendedRichTextBox;
using System.Windows.Documents;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Word;
using System.Windows.Media.Effects;
using System.IO.IsolatedStorage;
using System.ComponentModel;
using System.Threading;


namespace AR_Plus
{
    /// <summary>
    /// Interaction logic for MainWindow
    /// </summary>


    public partial class MainWindow : System.Windows.Window
    {
        #region Initialization
        /// <summary>
        /// The fourteen page fields each hold one editor page. The constructor creates them all and
        /// they are reused afterwards, so text typed on a page survives switching away from it.
        /// Save, load, clear and document assembly all read these same instances.
        /// </summary>
        private pages.Page_Title oPage_Title;
        private pages.Page_Abstract oPage_Abstract;
        private pages.Page_Pendahuluan oPage_Pendahuluan;
        private pages.Page_Refleksi_Kajian_Lalu oPage_Refleksi_Kajian_Lalu;
        private pages.Page_Fokus_Kajian oPage_Fokus_Kajian;
        private pages.Page_Pungutan_Data_Awal oPage_Pungutan_Data_Awal;
        private pages.Page_Model_Kajian oPage_Model_Kajian;
        private pages.Page_Peserta_Kajian oPage_Peserta_Kajian;
        private pages.Page_Objecktif_Dan_Soalan_Kajian oPage_Objecktif_Dan_Soalan_Kajian;
        private pages.Page_Pelaksanaan_Kajian oPage_Pelaksanaan_Kajian;
        private pages.Page_Methodologi_Kajian oPage_Methodologi_Kajian;
        private pages.Page_Dapatan_Kajian oPage_Dapatan_Kajian;
        private pages.Page_Kajian_Lanjutan oPage_Kajian_Lanjutan;
        private pages.Page_Reference oPage_Reference;
        /// <summary>
        /// Stays null until a colour is picked in BtnColorBox_Click. After that, each page created
        /// in a navigation handler passes it on to ResetBackground.
        /// </summary>
        private SolidColorBrush solidbrushbackground;
        /// <summary>
        /// Built with a reference to this window in the constructor and otherwise only held here.
        /// </summary>
        private StatusBarInitilization statusBarInitilization;
        /// <summary>
        /// Single shared target for the assembled document. SaveDocument clears it and rebuilds it
        /// section by section, and AppendNewLines writes its line breaks into it as well.
        /// </summary>
        public static RichTextBoxPrintCtrl gRichtextbox;
        /// <summary>
        /// These are static single instances created in the constructor, so pages can open them
        /// through the static Show methods without holding a reference to this window.
        /// window_References also carries the reference text that is saved, loaded, cleared and
        /// appended last to the document.
        /// </summary>
        public static Window_References window_References;
        public static Window_Literature window_Literature;
        /// <summary>
        /// A second, separate Window_Literature instance, so its contents are kept apart from
        /// window_Literature.
        /// </summary>
        public static Window_Literature window_Literature_1;
        public static Window_Writing window_Writing;
        /// <summary>
        /// Temporary RTF location in the application base directory. Both preview and the Word
        /// export pass it to Page_Preview, and the export then opens it in Word.
        /// </summary>
        private String tempOutputfile = AppDomain.CurrentDomain.BaseDirectory + "\\temp.rtf";
        /// <summary>
        /// The auto-save timer is created stopped. Because it is a DispatcherTimer, its Tick runs
        /// on the UI thread and can read the page controls directly.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer dispatcherTimer = new System.Windows.Threading.DispatcherTimer();

        public MainWindow()
        {
            // Must run first so that the named XAML elements (labels, pageContainer,
            // TextBox_Search, gridForm) exist before pages and handlers touch them.
            InitializeComponent();
            // Created before any page so that SaveDocument always has a target, even if it is
            // called straight after startup.
            gRichtextbox = new RichTextBoxPrintCtrl();
            statusBarInitilization = new StatusBarInitilization(this);
            // Every page is built eagerly with this window as owner. Because of that, the null
            // checks in save, load and clear find each section present even if the user never
            // opened it.
            oPage_Title = new pages.Page_Title(this);
            oPage_Abstract = new pages.Page_Abstract(this);
            oPage_Pendahuluan = new pages.Page_Pendahuluan(this);
            oPage_Refleksi_Kajian_Lalu = new pages.Page_Refleksi_Kajian_Lalu(this);
            oPage_Fokus_Kajian = new pages.Page_Fokus_Kajian(this);
            oPage_Pungutan_Data_Awal = new pages.Page_Pungutan_Data_Awal(this);
            oPage_Model_Kajian = new pages.Page_Model_Kajian(this);
            oPage_Peserta_Kajian = new pages.Page_Peserta_Kajian(this);
            oPage_Objecktif_Dan_Soalan_Kajian = new pages.Page_Objecktif_Dan_Soalan_Kajian(this);
            oPage_Pelaksanaan_Kajian = new pages.Page_Pelaksanaan_Kajian(this);
            oPage_Methodologi_Kajian = new pages.Page_Methodologi_Kajian(this);
            oPage_Dapatan_Kajian = new pages.Page_Dapatan_Kajian(this);
            oPage_Kajian_Lanjutan = new pages.Page_Kajian_Lanjutan(this);
            oPage_Reference = new pages.Page_Reference(this);            
            // The reference, literature and writing windows are created once here and only shown
            // later. Closing them is not handled in this class.
            window_References = new Window_References(this);
            window_Literature = new Window_Literature(this);
            window_Literature_1 = new Window_Literature(this);
            window_Writing = new Window_Writing(this);
            // Closing is subscribed rather than Closed because only the Closing event's
            // CancelEventArgs lets the handler keep the window open. The logout label also arrives
            // here through Close.
            Closing += Window_Closed;
            // The timer is wired and given its interval here but not started. It starts only from
            // AutoSaver_Checked.
            dispatcherTimer.Tick += new EventHandler(DispatcherAutoSaver_Tick);
            dispatcherTimer.Interval = new TimeSpan(0, 0, 60); // 60 seconds
        }



        /// <summary>
        /// Asks for confirmation on every close attempt. Yes saves credentials and all section
        /// files, then ends the process. Any other answer cancels the close and leaves the window
        /// as it was.
        /// </summary>
        private void Window_Closed(object sender, CancelEventArgs e)
        {
            bool? dlgresult = new MessageBoxCustom("Are you sure, You want to close application ? ", MessageType.Confirmation, MessageButtons.YesNo).ShowDialog();
            // A nullable bool is compared to true, so a dialog dismissed without an answer (null)
            // counts as No and cancels the close.
            if (dlgresult == true)
            {
                // Both saves must finish before Environment.Exit, because Exit ends the process at
                // once and no code after it runs. Errors inside either save are shown in their own
                // message box and do not stop the exit.
                WriteCredentials();
                SaveMasterFile();
                Environment.Exit(0);
            }
            else
                e.Cancel = true;
        }
        #endregion

        #region User functions
        //Save all info in master file which will contain all data

        private void SaveMasterFile()
        {
            // A single try wraps every write, so the first exception stops the remaining sections.
            // Files written before the failure keep their new contents, while later ones keep
            // whatever they held before. This routine is called from the close handler and from
            // each auto-save tick.
            try
            {
                // BaseDirectory plus this folder is the one location shared by save, load and
                // clear, so changing it here means changing it in LoadMasterFile and
                // BtnClearProject_Click too.
                String path = AppDomain.CurrentDomain.BaseDirectory + @"\Master";
                // Save_File opens its stream with FileMode.Create, which creates the file but not
                // a missing folder, so the folder is ensured first.
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                if (oPage_Title != null)
                {
                    Save_File(oPage_Title.rtbTitle, path);
                    // The StreamWriter overwrites Authors.txt and writes each list item's ToString
                    // on its own line. LoadMasterFile reads the file back one entry per line, so
                    // an author string containing a line break would come back as two entries.
                    using (StreamWriter SaveFileAuthors = new StreamWriter(path + "//Authors.txt"))
                    {
                        foreach (var item in oPage_Title.ListAuthors.Items)
                        {
                            SaveFileAuthors.WriteLine(item.ToString());
                        }
                    }
                }


                // From here on, each section block passes its rich text boxes to Save_File. The
                // file name comes from the control's Name, so two boxes with the same Name would
                // overwrite each other's file.
                if (oPage_Abstract != null)
                {
                    Save_File(oPage_Abstract.rtbAbstrak, path);
                    Save_File(oPage_Abstract.rtbKeywords, path);
                }

                if (oPage_Pendahuluan != null)
                {                    
                    Save_File(oPage_Pendahuluan.rtbIntroduction, path);
                }


                if (oPage_Refleksi_Kajian_Lalu != null)
                {
                    Save_File(oPage_Refleksi_Kajian_Lalu.rtbRefleksi, path);
                }

                if (oPage_Fokus_Kajian != null)
                {
                    Save_File(oPage_Fokus_Kajian.rtbFocusKajian, path);
                }

                if (oPage_Pungutan_Data_Awal != null)
                {
                    Save_File(oPage_Pungutan_Data_Awal.rtbPungutan, path);
                }

                if (oPage_Objecktif_Dan_Soalan_Kajian != null)
                {
                    Save_File(oPage_Objecktif_Dan_Soalan_Kajian.rtbObjektif, path);
                    Save_File(oPage_Objecktif_Dan_Soalan_Kajian.rtbObjektif_Khusus, path);
                    Save_File(oPage_Objecktif_Dan_Soalan_Kajian.rtbSOALAN_KAJIAN, path);
                }

                if (oPage_Methodologi_Kajian != null)
                {
                    Save_File(oPage_Methodologi_Kajian.rtbKaedah1, path);
                    Save_File(oPage_Methodologi_Kajian.rtbKaedah2, path);
                    Save_File(oPage_Methodologi_Kajian.rtbKaedah3, path);
                }


                if (oPage_Peserta_Kajian != null)
                {
                    Save_File(oPage_Peserta_Kajian.rtbPeserta, path);
                }

                if (oPage_Pelaksanaan_Kajian != null)
                {
                    Save_File(oPage_Pelaksanaan_Kajian.rtbPeringkat1, path);
                    Save_File(oPage_Pelaksanaan_Kajian.rtbPeringkat2, path);
                    Save_File(oPage_Pelaksanaan_Kajian.rtbPeringkat3, path);
                    Save_File(oPage_Pelaksanaan_Kajian.rtbPeringkat4, path);
                }

                if (oPage_Dapatan_Kajian != null)
                {
                    // File.CreateText truncates any earlier grid file. Both grids are written with
                    // the same delimiter constant, which LoadMasterFile passes back to
                    // DataTableFromTextFile when splitting the rows.
                    using (StreamWriter SaveFile1 = File.CreateText(path + "//DapatanGrid1.txt"))
                    {
                        SaveDataGrid2File(SaveFile1, oPage_Dapatan_Kajian.datagrid);
                    }

                    using (StreamWriter SaveFile1 = File.CreateText(path + "//DapatanGrid2.txt"))
                    {
                        SaveDataGrid2File(SaveFile1, oPage_Dapatan_Kajian.datagrid1);
                    }

                    Save_File(oPage_Dapatan_Kajian.rtbDapatan_pemerhatian, path);
                    Save_File(oPage_Dapatan_Kajian.rtbDapatan_Pradanpos, path);
                    Save_File(oPage_Dapatan_Kajian.rtbDapatan_analisis_dokumen, path);
                    Save_File(oPage_Dapatan_Kajian.rtbDapatan_analisis_soal_selidik, path);
                    Save_File(oPage_Dapatan_Kajian.rtbRUMUSAN_REFLEKSI_DAPATAN, path);


                    AppendNewLines(2);
                }
                if (oPage_Kajian_Lanjutan != null)
                {
                    Save_File(oPage_Kajian_Lanjutan.rtbRumusan, path);
                    Save_File(oPage_Kajian_Lanjutan.rtbCadangan, path);

                }

                // The reference text is held by window_References rather than by the page, but it
                // is written only when the reference page field is non-null.
                if (oPage_Reference != null)
                {
                    Save_File(window_References.rtbReferences, path);
                }
            }
            catch (Exception err)
            {
                // Any failure ends the whole save with this message, including a grid row of an
                // unexpected type or a locked file. Because this is a modal dialog, an auto-save
                // error blocks the UI until it is dismissed.
                new MessageBoxCustom("Exception occured:\n" + err.Message.ToString(),
               MessageType.Error, MessageButtons.Ok).ShowDialog();
            }

        }




        /// <summary>
        /// Writes one line per bound row, with every field followed by the delimiter. For example,
        /// a LiteratureReview row with Findings1 to Findings5 set to a, b, c, d, e and delimiter D
        /// becomes "aDbDcDdDeD". The trailing delimiter means the line always ends with it,
        /// including after the last field.
        /// </summary>
        private void SaveDataGrid2File(StreamWriter SaveFile, System.Windows.Controls.DataGrid dataGrid)
        {
            // Iterates ItemsSource rather than Items, so only bound rows are written. Calling this
            // with a grid whose ItemsSource is null throws, and the caller's catch reports it.
            foreach (var item in dataGrid.ItemsSource)
            {
                String strData = String.Empty;
                // After LoadMasterFile the grid is bound to a DataView, so its rows arrive as
                // DataRowView. Each cell is iterated as String, so every column value must be a
                // string for the cast to succeed.
                if (item is DataRowView)
                {
                    foreach (String data in (item as DataRowView).Row.ItemArray)
                    {
                        strData += data + Constants.searchStringFirstGrid;
                    }
                }
                else
                {
                    // The other expected shape is a LiteratureReview row, as placed by
                    // BtnClearProject_Click. The as-cast gives null for any other item type, and
                    // the next line then throws, which the caller's catch reports.
                    var x = (item as LiteratureReview);
                    // Only Findings1 is trimmed; the other four fields are written exactly as
                    // typed.
                    strData = x.Findings1.Trim() + Constants.searchStringFirstGrid + x.Findings2 + Constants.searchStringFirstGrid + x.Findings3
                         + Constants.searchStringFirstGrid + x.Findings4 + Constants.searchStringFirstGrid + x.Findings5 + Constants.searchStringFirstGrid;

                }
                SaveFile.WriteLine(strData);
            }
        }


        //load all info in masterfile from master file which will contain all data
        private void LoadMasterFile()
        {
            // Mirrors SaveMasterFile and uses the same file names, taken from each control's Name.
            // The first missing or unreadable file throws into the catch below. Sections loaded
            // before that point keep the loaded text, and later sections keep their current text.
            try
            {
                String path = AppDomain.CurrentDomain.BaseDirectory + @"\Master";
                // When the folder is absent, the method returns before any section is touched.
                if (!Directory.Exists(path))
                {
                    new MessageBoxCustom("Sorry!! Master file doesn't exist or either its corrupted:\n",
              MessageType.Error, MessageButtons.Ok).ShowDialog();
                    return;
                }

                if (oPage_Title != null)
                {
                    Load_File(oPage_Title.rtbTitle, path);


                    // Clearing first keeps a second load from appending duplicate authors to the
                    // list.
                    oPage_Title.ListAuthors.Items.Clear();
                    oPage_Title.ListAuthors.Items.Refresh();
                    // ReadAllLines throws if Authors.txt is missing. By then the title text has
                    // already been replaced, and the remaining sections are skipped.
                    foreach (var line in File.ReadAllLines(path + "//Authors.txt"))
                    {
                        oPage_Title.ListAuthors.Items.Add(line);
                    }
                }

                if (oPage_Abstract != null)
                {
                    Load_File(oPage_Abstract.rtbAbstrak, path);
                    Load_File(oPage_Abstract.rtbKeywords, path);

                }

                if (oPage_Pendahuluan != null)
                {                    
                    Load_File(oPage_Pendahuluan.rtbIntroduction, path);
                }


                if (oPage_Refleksi_Kajian_Lalu != null)
                {
                    Load_File(oPage_Refleksi_Kajian_Lalu.rtbRefleksi, path);
                }

                if (oPage_Fokus_Kajian != null)
                {
                    Load_File(oPage_Fokus_Kajian.rtbFocusKajian, path);
                }

                if (oPage_Pungutan_Data_Awal != null)
                {
                    Load_File(oPage_Pungutan_Data_Awal.rtbPungutan, path);
                }
                if (oPage_Objecktif_Dan_Soalan_Kajian != null)
                {
                    Load_File(oPage_Objecktif_Dan_Soalan_Kajian.rtbObjektif, path);
                    Load_File(oPage_Objecktif_Dan_Soalan_Kajian.rtbObjektif_Khusus, path);
                    Load_File(oPage_Objecktif_Dan_Soalan_Kajian.rtbSOALAN_KAJIAN, path);
                }

                if (oPage_Methodologi_Kajian != null)
                {
                    Load_File(oPage_Methodologi_Kajian.rtbKaedah1, path);
                    Load_File(oPage_Methodologi_Kajian.rtbKaedah2, path);
                    Load_File(oPage_Methodologi_Kajian.rtbKaedah3, path);
                }

                if (oPage_Peserta_Kajian != null)
                {
                    Load_File(oPage_Peserta_Kajian.rtbPeserta, path);
                }

                if (oPage_Pelaksanaan_Kajian != null)
                {
                    Load_File(oPage_Pelaksanaan_Kajian.rtbPeringkat1, path);
                    Load_File(oPage_Pelaksanaan_Kajian.rtbPeringkat2, path);
                    Load_File(oPage_Pelaksanaan_Kajian.rtbPeringkat3, path);
                    Load_File(oPage_Pelaksanaan_Kajian.rtbPeringkat4, path);                    
                }

                if (oPage_Dapatan_Kajian != null)
                {
                    // When the helper returns null, the grid keeps whatever rows it had. Otherwise
                    // the grid is rebound to the new table.
                    DataTable ReadDataGrid1 = Helper.DataTableFromTextFile(path + "//DapatanGrid1.txt", Constants.searchStringFirstGrid);
                    if (ReadDataGrid1 != null)
                    {
                        // ItemsSource is set to null before the new view so that the grid drops
                        // its old items and rebuilds its columns and rows from the new binding.
                        oPage_Dapatan_Kajian.datagrid.ItemsSource = null;
                        // Binding to a DataView makes each row a DataRowView, which is the first
                        // case SaveDataGrid2File handles on the next save.
                        oPage_Dapatan_Kajian.datagrid.ItemsSource = ReadDataGrid1.AsDataView();
                        oPage_Dapatan_Kajian.datagrid.Items.Refresh();
                    }

                    DataTable ReadDataGrid2 = Helper.DataTableFromTextFile(path + "//DapatanGrid2.txt", Constants.searchStringFirstGrid);
                    if (ReadDataGrid2 != null)
                    {
                        oPage_Dapatan_Kajian.datagrid1.ItemsSource = null;
                        oPage_Dapatan_Kajian.datagrid1.ItemsSource = ReadDataGrid2.AsDataView();
                        oPage_Dapatan_Kajian.datagrid1.Items.Refresh();
                    }


                    Load_File(oPage_Dapatan_Kajian.rtbDapatan_pemerhatian, path);
                    Load_File(oPage_Dapatan_Kajian.rtbDapatan_Pradanpos, path);
                    Load_File(oPage_Dapatan_Kajian.rtbDapatan_analisis_dokumen, path);
                    Load_File(oPage_Dapatan_Kajian.rtbDapatan_analisis_soal_selidik, path);
                    Load_File(oPage_Dapatan_Kajian.rtbRUMUSAN_REFLEKSI_DAPATAN, path);

                    AppendNewLines(2);
                }

                if (oPage_Kajian_Lanjutan != null)
                {
                    Load_File(oPage_Kajian_Lanjutan.rtbRumusan, path);
                    Load_File(oPage_Kajian_Lanjutan.rtbCadangan, path);
                }

                // The reference text is loaded whenever the window instance exists, independent of
                // the reference page field.
                if (window_References != null)
                {
                    Load_File(window_References.rtbReferences, path);
                }


                // Reached only when every preceding load completed without throwing.
                new MessageBoxCustom("Master file loaded successfully:\n",
          MessageType.Success, MessageButtons.Ok).ShowDialog();
            }
            catch (System.Exception)
            {
                // Every failure gets the same message as a missing folder, whether a single
                // section file is missing, unreadable or in the wrong format.
                new MessageBoxCustom("Sorry!! Master file doesn't exist or either its corrupted:\n",
              MessageType.Error, MessageButtons.Ok).ShowDialog();
            }

        }




        //Save User credentials in Isolated storage
        private void WriteCredentials()
        {
            try
            {
                // Uses the per-user, per-assembly isolated store, so the file lives outside the
                // application folder and is separate for each Windows user.
                IsolatedStorageFile f = IsolatedStorageFile.GetUserStoreForAssembly();
                // FileMode.Create truncates the store file. If any of the three properties below
                // is null, nothing is written, so the file ends up empty and any earlier saved
                // login is erased.
                StreamWriter userWriter = new StreamWriter(new IsolatedStorageFileStream("isotest",
                       FileMode.Create, f));

                if (App.Current.Properties[Constants.kUsername] != null && App.Current.Properties[Constants.kPassword] != null && App.Current.Properties[Constants.kAuthToken] != null)
                {
                    // Writes three lines in a fixed order: username, then password, then token.
                    // Whatever reads this file must follow the same order. The password and token
                    // go through Login.Protect, while the username is written as is.
                    userWriter.WriteLine(App.Current.Properties[Constants.kUsername].ToString());
                    userWriter.WriteLine(Login.Protect(App.Current.Properties[Constants.kPassword].ToString()));
                    userWriter.WriteLine(Login.Protect(App.Current.Properties[Constants.kAuthToken].ToString()));
                }
                // The writer is flushed and closed only on this path. When an exception is thrown
                // before this point, it goes to the message box below.
                userWriter.Flush();
                userWriter.Close();
            }
            catch (System.Security.SecurityException e)
            {
                new MessageBoxCustom("Exception occured:\n" + e.Message.ToString(),
               MessageType.Error, MessageButtons.Ok).ShowDialog();
            }
            catch (Exception e)
            {
                new MessageBoxCustom("Exception occured:\n" + e.Message.ToString(),
               MessageType.Error, MessageButtons.Ok).ShowDialog();
            }
        }




        //Save all file to a document which can be viewed in future as a completed research
        public void SaveDocument()
        {
            // Builds the complete report in gRichtextbox in fixed section order: title and
            // authors, abstract and keywords, numbered sections 1.0 to 11.0, then references. Each
            // block appends a bold heading, then pastes the section's boxes through
            // CopyPaste2master, then appends spacing. A failure in one paste is reported inside
            // CopyPaste2master and assembly continues, but any other exception ends the rest of
            // the document.
            try
            {
                // The target is cleared first so that repeated calls rebuild the document instead
                // of appending a second copy.
                gRichtextbox.Clear();
                if (oPage_Title != null)
                {
                    CopyPaste2master(oPage_Title.rtbTitle, gRichtextbox);
                    AppendNewLines(1);
                    if (oPage_Title.ListAuthors.Items.Count > 0)
                    {
                        // Alignment and font settings affect text appended after them, so they are
                        // set before AppendText writes the heading.
                        gRichtextbox.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Center;
                        gRichtextbox.SelectionFont = new System.Drawing.Font(gRichtextbox.Font, System.Drawing.FontStyle.Bold);
                        gRichtextbox.AppendText("Authors");
                        AppendNewLines(1);
                        // OfType<string> keeps only the string items, which are then joined with
                        // commas and no spaces. For example, items "A" and "B" give "A,B".
                        var authorsinstring = String.Join(",", (from item in oPage_Title.ListAuthors.Items.OfType<string>() select item).ToArray());
                        gRichtextbox.AppendText(authorsinstring);
                        AppendNewLines(1);
                    }
                    // Alignment is reset to left after the centred title block so that the
                    // following sections start left aligned, unless the abstract block centres
                    // again.
                    gRichtextbox.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Left;
                    AppendNewLines(2);
                }


                if (oPage_Abstract != null)
                {
                    // The abstract and keyword headings are centred like the title. Alignment
                    // returns to left only after the keywords.
                    gRichtextbox.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Center;
                    gRichtextbox.SelectionFont = new System.Drawing.Font(gRichtextbox.Font, System.Drawing.FontStyle.Bold);
                    gRichtextbox.AppendText("Abstrak/Abstract");
                    AppendNewLines(1);
                    CopyPaste2master(oPage_Abstract.rtbAbstrak, gRichtextbox);

                    AppendNewLines(1);
                    gRichtextbox.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Center;
                    gRichtextbox.SelectionFont = new System.Drawing.Font(gRichtextbox.Font, System.Drawing.FontStyle.Bold);
                    gRichtextbox.AppendText("Kata Kunci/keyword");
                    AppendNewLines(1);
                    CopyPaste2master(oPage_Abstract.rtbKeywords, gRichtextbox);
                    gRichtextbox.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Left;
                    AppendNewLines(2);
                }

                if (oPage_Pendahuluan != null)
                {
                    // Pattern for each numbered section: set a bold font, append the heading, add
                    // one AppendNewLines call (two line breaks), paste the body, then
                    // AppendNewLines(2) (four line breaks) before the next section.
                    gRichtextbox.SelectionFont = new System.Drawing.Font(gRichtextbox.Font, System.Drawing.FontStyle.Bold);
                    gRichtextbox.AppendText("1.0. Pendahuluan");
                    AppendNewLines(1);
                    CopyPaste2master(oPage_Pendahuluan.rtbIntroduction, gRichtextbox);
                    AppendNewLines(2);
                }


                if (oPage_Refleksi_Kajian_Lalu != null)
                {
                    gRichtextbox.SelectionFont = new System.Drawing.Font(gRichtextbox.Font, System.Drawing.FontStyle.Bold);
                    gRichtextbox.AppendText("2.0. Refleksi pengajaran dan pembelajaran lalu");
                    AppendNewLines(1);
                    CopyPaste2master(oPage_Refleksi_Kajian_Lalu.rtbRefleksi, gRichtextbox);
                    AppendNewLines(2);
                }

                if (oPage_Fokus_Kajian != null)
                {
                    gRichtextbox.SelectionFont = new System.Drawing.Font(gRichtextbox.Font, System.Drawing.FontStyle.Bold);
                    gRichtextbox.AppendText("3.0. Isu Keperihatinan/fokus kajian");
                    AppendNewLines(1);
                    CopyPaste2master(oPage_Fokus_Kajian.rtbFocusKajian, gRichtextbox);
                    AppendNewLines(2);
                }

                if (oPage_Pungutan_Data_Awal != null)
                {
                    gRichtextbox.SelectionFont = new System.Drawing.Font(gRichtextbox.Font, System.Drawing.FontStyle.Bold);
                    gRichtextbox.AppendText("4.0. Kutipan data awal");
                    AppendNewLines(1);
                    CopyPaste2master(oPage_Pungutan_Data_Awal.rtbPungutan, gRichtextbox);
                    AppendNewLines(2);
                }

                if (oPage_Objecktif_Dan_Soalan_Kajian != null)
                {
                    gRichtextbox.SelectionFont = new System.Drawing.Font(gRichtextbox.Font, System.Drawing.FontStyle.Bold);
                    gRichtextbox.AppendText("5.0. Objektif kajian/ Objective");
                    AppendNewLines(1);
                    // The three boxes are pasted back to back under one heading, with no separator
                    // between them.
                    CopyPaste2master(oPage_Objecktif_Dan_Soalan_Kajian.rtbObjektif, gRichtextbox);
                    CopyPaste2master(oPage_Objecktif_Dan_Soalan_Kajian.rtbObjektif_Khusus, gRichtextbox);
                    CopyPaste2master(oPage_Objecktif_Dan_Soalan_Kajian.rtbSOALAN_KAJIAN, gRichtextbox);
                    AppendNewLines(2);
                }

                if (oPage_Methodologi_Kajian != null)
                {
                    gRichtextbox.SelectionFont = new System.Drawing.Font(gRichtextbox.Font, System.Drawing.FontStyle.Bold);
                    gRichtextbox.AppendText("6.0. Metodologi kajian /research methodology");
                    AppendNewLines(1);
                    CopyPaste2master(oPage_Methodologi_Kajian.rtbKaedah1, gRichtextbox);
                    CopyPaste2master(oPage_Methodologi_Kajian.rtbKaedah2, gRichtextbox);
                    CopyPaste2master(oPage_Methodologi_Kajian.rtbKaedah3, gRichtextbox);
                    AppendNewLines(2);
                }
                if (oPage_Peserta_Kajian != null)
                {
                    gRichtextbox.SelectionFont = new System.Drawing.Font(gRichtextbox.Font, System.Drawing.FontStyle.Bold);
                    gRichtextbox.AppendText("7.0. Peserta kajian");
                    AppendNewLines(1);
                    CopyPaste2master(oPage_Peserta_Kajian.rtbPeserta, gRichtextbox);
                    AppendNewLines(2);
                }

                if (oPage_Pelaksanaan_Kajian != null)
                {
                    gRichtextbox.SelectionFont = new System.Drawing.Font(gRichtextbox.Font, System.Drawing.FontStyle.Bold);
                    gRichtextbox.AppendText("8.0. Pelaksanaan Kajian/tindakan");
                    AppendNewLines(1);
                    CopyPaste2master(oPage_Pelaksanaan_Kajian.rtbPeringkat1, gRichtextbox);
                    CopyPaste2master(oPage_Pelaksanaan_Kajian.rtbPeringkat2, gRichtextbox);
                    CopyPaste2master(oPage_Pelaksanaan_Kajian.rtbPeringkat3, gRichtextbox);
                    CopyPaste2master(oPage_Pelaksanaan_Kajian.rtbPeringkat4, gRichtextbox);
                    AppendNewLines(2);
                }

                if (oPage_Dapatan_Kajian != null)
                {
                    gRichtextbox.SelectionFont = new System.Drawing.Font(gRichtextbox.Font, System.Drawing.FontStyle.Bold);
                    // No line break follows this heading unless a grid marker is written below.
                    gRichtextbox.AppendText("9.0. Refleksi dapatan kajian");
                    String strInputLine = "";
                    // CommitEdit is called twice so that a pending cell edit and then its row edit
                    // are both committed before the grid is read. Refresh then updates the
                    // displayed items.
                    oPage_Dapatan_Kajian.datagrid.CommitEdit();
                    oPage_Dapatan_Kajian.datagrid.CommitEdit();
                    oPage_Dapatan_Kajian.datagrid.Items.Refresh();
                    // The collected text and both out values are discarded here. Only the boolean
                    // result is used: when it is false, the grid's marker constant is written into
                    // the document in place of the grid.
                    if (!GridCalculations.GetGridData(oPage_Dapatan_Kajian.datagrid, ref strInputLine, out _, out _))
                    {
                        AppendNewLines(1);
                        // This is the same constant used as the column delimiter in the master
                        // grid files.
                        gRichtextbox.AppendText(Constants.searchStringFirstGrid);
                    }                   

                    String strInputLine1 = "";
                    oPage_Dapatan_Kajian.datagrid1.CommitEdit();
                    oPage_Dapatan_Kajian.datagrid1.CommitEdit();
                    oPage_Dapatan_Kajian.datagrid1.Items.Refresh();
                    if (!GridCalculations.GetGridData(oPage_Dapatan_Kajian.datagrid1, ref strInputLine1, out _, out _))
                    {
                        AppendNewLines(1);
                        // The second grid writes its own marker constant, so the two grids can be
                        // told apart in the assembled text.
                        gRichtextbox.AppendText(Constants.searchStringSecondGrid);
                    }

                    CopyPaste2master(oPage_Dapatan_Kajian.rtbDapatan_pemerhatian, gRichtextbox);
                    CopyPaste2master(oPage_Dapatan_Kajian.rtbDapatan_Pradanpos, gRichtextbox);
                    CopyPaste2master(oPage_Dapatan_Kajian.rtbDapatan_analisis_dokumen, gRichtextbox);
                    CopyPaste2master(oPage_Dapatan_Kajian.rtbDapatan_analisis_soal_selidik, gRichtextbox);
                    CopyPaste2master(oPage_Dapatan_Kajian.rtbRUMUSAN_REFLEKSI_DAPATAN, gRichtextbox);
                    AppendNewLines(2);
                }
                if (oPage_Kajian_Lanjutan != null)
                {
                    gRichtextbox.SelectionFont = new System.Drawing.Font(gRichtextbox.Font, System.Drawing.FontStyle.Bold);
                    gRichtextbox.AppendText("10.0. Rumusan");
                    AppendNewLines(1);
                    CopyPaste2master(oPage_Kajian_Lanjutan.rtbRumusan, gRichtextbox);
                    AppendNewLines(1);
                    gRichtextbox.SelectionFont = new System.Drawing.Font(gRichtextbox.Font, System.Drawing.FontStyle.Bold);
                    gRichtextbox.AppendText("11.0. Cadangan kajian lanjutan");
                    AppendNewLines(1);
                    CopyPaste2master(oPage_Kajian_Lanjutan.rtbCadangan, gRichtextbox);
                    AppendNewLines(2);

                }

                // References are appended last, with no trailing line breaks.
                if (window_References != null)
                {
                    gRichtextbox.SelectionFont = new System.Drawing.Font(gRichtextbox.Font, System.Drawing.FontStyle.Bold);
                    gRichtextbox.AppendText("Rujukan/references");
                    AppendNewLines(1);

                    CopyPaste2master(window_References.rtbReferences, gRichtextbox);

                }
            }
            catch (System.Exception err)
            {
                new MessageBoxCustom("Exception occured:\n" + err.Message.ToString(),
               MessageType.Error, MessageButtons.Ok).ShowDialog();
            }
        }

        /// <summary>
        /// Serialises a whole rich text box to path\&lt;control Name&gt;.xaml. FileMode.Create
        /// replaces any earlier file with that name.
        /// </summary>
        private void Save_File(System.Windows.Controls.RichTextBox rtb, String path)
        {
            FileStream fileStream = new FileStream(path + "\\" + rtb.Name + ".xaml", FileMode.Create);
            TextRange range = new TextRange(rtb.Document.ContentStart, rtb.Document.ContentEnd);
            // The XamlPackage format keeps formatting and embedded content, and Load_File must
            // read the file back with the same format.
            range.Save(fileStream, DataFormats.XamlPackage);
            fileStream.Close();
        }

        /// <summary>
        /// Reads the file written by Save_File for this control and replaces the box's entire
        /// document with it.
        /// </summary>
        private void Load_File(System.Windows.Controls.RichTextBox rtb, String path)
        {
            String strFile = path + "\\" + rtb.Name + ".xaml";
            // The range spans the whole document, so Load replaces all existing content rather
            // than inserting into it.
            TextRange range = new TextRange(rtb.Document.ContentStart, rtb.Document.ContentEnd);
            // FileMode.Open throws when the file is missing, and that exception travels up to
            // LoadMasterFile's catch.
            FileStream fileStream = new FileStream(strFile, FileMode.Open);
            range.Load(fileStream, DataFormats.XamlPackage);
            fileStream.Close();
        }

        /// <summary>
        /// Returns only the plain text of the whole document; formatting and embedded objects are
        /// dropped.
        /// </summary>
        private String StringFromRichTextBox(System.Windows.Controls.RichTextBox rtb)
        {
            TextRange textRange = new TextRange(
            rtb.Document.ContentStart,
            rtb.Document.ContentEnd
            );
            return textRange.Text;
        }

        /// <summary>
        /// Moves formatted content from a rich text box into the assembly target through the system
        /// clipboard, by selecting all of the source, copying it, and pasting it into the target at
        /// the target's current selection. Any exception, such as the clipboard being held by
        /// another process, shows a message and leaves this section out of the document.
        /// </summary>
        private void CopyPaste2master(System.Windows.Controls.RichTextBox rSource, RichTextBoxPrintCtrl rTarget)
        {
            try
            {

                rSource.SelectAll();
                rSource.Copy();
                rTarget.Paste();
                if (!rSource.Selection.IsEmpty)
                {
                    rSource.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                }

                // The clipboard is cleared after each section, so whatever the user had copied
                // before assembly is gone once SaveDocument finishes.
                System.Windows.Clipboard.Clear();

            }
            catch (System.Exception e)
            {
                new MessageBoxCustom("Exception occured:\n" + e.Message.ToString(),
               MessageType.Error, MessageButtons.Ok).ShowDialog();
            }
        }
        /// <summary>
        /// Each loop pass appends two Environment.NewLine values, so the count is doubled.
        /// AppendNewLines(1) gives two line breaks, the default of 2 gives four, and 0 or a
        /// negative count appends nothing.
        /// </summary>
        private void AppendNewLines(Int32 NumberofLines = 2)
        {
            for (Int32 i = 0; i < NumberofLines; i++)
            {
                gRichtextbox.AppendText(Environment.NewLine);
                gRichtextbox.AppendText(Environment.NewLine);
            }
        }
       
        #endregion


        #region UI events
      


        /// <summary>
        /// Any focus on the search box clears it, including text the user typed earlier, and
        /// switches the text colour from the placeholder style to black.
        /// </summary>
        private void TextBox_Search_GotFocus(object sender, EventArgs e)
        {
            TextBox_Search.Text = "";
            TextBox_Search.Foreground = Brushes.Black;
        }

     



        /// <summary>
        /// Close raises Closing, so logging out goes through the same confirmation, credential save
        /// and master-file save as closing the window.
        /// </summary>
        private void Logout_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Tracks whether the left navigation column is collapsed; it starts as shown.
        /// </summary>
        bool isLeftHide = false;
        private void Spliter_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            isLeftHide = !isLeftHide;
            // Toggles the first column of gridForm between 1 unit wide and 270 units wide, so the
            // panel never fully disappears.
            if (isLeftHide)
                gridForm.ColumnDefinitions[0].Width = new GridLength(1);
            else
                gridForm.ColumnDefinitions[0].Width = new GridLength(270);
        }
        /// <summary>
        /// Resets all twelve navigation labels to opaque black, which the navigation handlers do
        /// before highlighting the newly chosen label.
        /// </summary>
        public void ResetForeground()
        {
            Label_Title.Foreground = new SolidColorBrush(Color.FromArgb(255, 0, 0, 0));
            Label_Abstract.Foreground = new SolidColorBrush(Color.FromArgb(255, 0, 0, 0));
            Label_Pendahuluan.Foreground = new SolidColorBrush(Color.FromArgb(255, 0, 0, 0));
            Label_Refleksi.Foreground = new SolidColorBrush(Color.FromArgb(255, 0, 0, 0));
            Label_Focus_Kajian.Foreground = new SolidColorBrush(Color.FromArgb(255, 0, 0, 0));
            Label_Pungutan.Foreground = new SolidColorBrush(Color.FromArgb(255, 0, 0, 0));
            Label_Objektif.Foreground = new SolidColorBrush(Color.FromArgb(255, 0, 0, 0));
            Label_Methodologi.Foreground = new SolidColorBrush(Color.FromArgb(255, 0, 0, 0));
            Label_Peserta_Kajian.Foreground = new SolidColorBrush(Color.FromArgb(255, 0, 0, 0));
            Label_Pelaksanaan_Tindakan.Foreground = new SolidColorBrush(Color.FromArgb(255, 0, 0, 0));
            Label_Dapatan_Kajian.Foreground = new SolidColorBrush(Color.FromArgb(255, 0, 0, 0));
            Label_Kajian_Lanjutan_Rumusan.Foreground = new SolidColorBrush(Color.FromArgb(255, 0, 0, 0));

        }
        public void ResetBackground(SolidColorBrush solidColorBrush)
        {

        }
        /// <summary>
        /// Each section handler follows this pattern: reset the label colours, create the page only
        /// if its field is null, highlight the clicked label, and show the existing page. Because
        /// the page is reused, unsaved edits remain when switching between sections.
        /// </summary>
        private void Label_MouseLeftButtonDown_Title(object sender, MouseButtonEventArgs e)
        {
            ResetForeground();
            if (oPage_Title == null)
            {
                oPage_Title = new pages.Page_Title(this);
                ResetBackground(solidbrushbackground);
            }
            // An alpha of 120 out of 255 gives a translucent red highlight for the active section.
            Label_Title.Foreground = new SolidColorBrush(Color.FromArgb(120, 255, 0, 0));
            // Assigning Content swaps the visible page. The page object is not recreated, so its
            // controls keep their state.
            this.pageContainer.Content = oPage_Title;
        }

        private void Label_MouseLeftButtonDown_Abstract(object sender, MouseButtonEventArgs e)
        {
            ResetForeground();
            if (oPage_Abstract == null)
            {
                oPage_Abstract = new pages.Page_Abstract(this);
                ResetBackground(solidbrushbackground);
            }

            Label_Abstract.Foreground = new SolidColorBrush(Color.FromArgb(120, 255, 0, 0));
            this.pageContainer.Content = oPage_Abstract;
        }

        private void Label_Pendahuluan_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ResetForeground();
            if (oPage_Pendahuluan == null)
            {
                oPage_Pendahuluan = new pages.Page_Pendahuluan(this);
                ResetBackground(solidbrushbackground);
            }

            Label_Pendahuluan.Foreground = new SolidColorBrush(Color.FromArgb(120, 255, 0, 0));
            this.pageContainer.Content = oPage_Pendahuluan;
        }

        private void Label_Refleksi_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ResetForeground();
            if (oPage_Refleksi_Kajian_Lalu == null)
            {
                oPage_Refleksi_Kajian_Lalu = new pages.Page_Refleksi_Kajian_Lalu(this);
                ResetBackground(solidbrushbackground);
            }
            Label_Refleksi.Foreground = new SolidColorBrush(Color.FromArgb(120, 255, 0, 0));
            this.pageContainer.Content = oPage_Refleksi_Kajian_Lalu;
        }

        private void Label_Focus_Kajian_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ResetForeground();
            if (oPage_Fokus_Kajian == null)
            {
                oPage_Fokus_Kajian = new pages.Page_Fokus_Kajian(this);
                ResetBackground(solidbrushbackground);
            }
            Label_Focus_Kajian.Foreground = new SolidColorBrush(Color.FromArgb(120, 255, 0, 0));
            this.pageContainer.Content = oPage_Fokus_Kajian;
        }

        private void Label_Pungutan_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ResetForeground();
            if (oPage_Pungutan_Data_Awal == null)
            {
                oPage_Pungutan_Data_Awal = new pages.Page_Pungutan_Data_Awal(this);
                ResetBackground(solidbrushbackground);
            }
            Label_Pungutan.Foreground = new SolidColorBrush(Color.FromArgb(120, 255, 0, 0));
            this.pageContainer.Content = oPage_Pungutan_Data_Awal;
        }

        private void Label_Objektif_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ResetForeground();
            if (oPage_Objecktif_Dan_Soalan_Kajian == null)
            {
                oPage_Objecktif_Dan_Soalan_Kajian = new pages.Page_Objecktif_Dan_Soalan_Kajian(this);
                ResetBackground(solidbrushbackground);
            }
            Label_Objektif.Foreground = new SolidColorBrush(Color.FromArgb(120, 255, 0, 0));
            this.pageContainer.Content = oPage_Objecktif_Dan_Soalan_Kajian;
        }

        private void Label_Model_Kajian_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
           
        }

       


        private void Label_Peserta_Kajian_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ResetForeground();
            if (oPage_Peserta_Kajian == null)
            {
                oPage_Peserta_Kajian = new pages.Page_Peserta_Kajian(this);
                ResetBackground(solidbrushbackground);
            }
            Label_Peserta_Kajian.Foreground = new SolidColorBrush(Color.FromArgb(120, 255, 0, 0));
            this.pageContainer.Content = oPage_Peserta_Kajian;
        }

        private void Label_Methodologi_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ResetForeground();
            if (oPage_Methodologi_Kajian == null)
            {
                oPage_Methodologi_Kajian = new pages.Page_Methodologi_Kajian(this);
                ResetBackground(solidbrushbackground);
            }
            Label_Methodologi.Foreground = new SolidColorBrush(Color.FromArgb(120, 255, 0, 0));
            this.pageContainer.Content = oPage_Methodologi_Kajian;
        }

        private void Label_Pelaksanaan_Tindakan_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ResetForeground();
            if (oPage_Pelaksanaan_Kajian == null)
            {
                oPage_Pelaksanaan_Kajian = new pages.Page_Pelaksanaan_Kajian(this);
                ResetBackground(solidbrushbackground);
            }
            Label_Pelaksanaan_Tindakan.Foreground = new SolidColorBrush(Color.FromArgb(120, 255, 0, 0));
            this.pageContainer.Content = oPage_Pelaksanaan_Kajian;
        }

        private void Label_Dapatan_Kajian_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ResetForeground();
            if (oPage_Dapatan_Kajian == null)
            {
                oPage_Dapatan_Kajian = new pages.Page_Dapatan_Kajian(this);
                ResetBackground(solidbrushbackground);
            }
            Label_Dapatan_Kajian.Foreground = new SolidColorBrush(Color.FromArgb(120, 255, 0, 0));
            this.pageContainer.Content = oPage_Dapatan_Kajian;
        }

        private void Label_Kajian_Lanjutan_Rumusan_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ResetForeground();
            if (oPage_Kajian_Lanjutan == null)
            {
                oPage_Kajian_Lanjutan = new pages.Page_Kajian_Lanjutan(this);
                ResetBackground(solidbrushbackground);
            }
            Label_Kajian_Lanjutan_Rumusan.Foreground = new SolidColorBrush(Color.FromArgb(120, 255, 0, 0));
            this.pageContainer.Content = oPage_Kajian_Lanjutan;
        }

        
        /// <summary>
        /// A new calendar page is created on each click and not stored, so it starts fresh every
        /// time. The label colours are left unchanged.
        /// </summary>
        private void Label_MouseLeftButtonDown_Calendar(object sender, MouseButtonEventArgs e)
        {
            pages.Page_Calendar oPage_Calendar = new pages.Page_Calendar();
            this.pageContainer.Content = oPage_Calendar;
        }

       

        /// <summary>
        /// Each static Show method opens its single pre-built window without blocking. Showing a
        /// window that is already visible only brings it forward.
        /// </summary>
        public static void ShowReferenceWindow()
        {
            window_References.Show();
        }

        public static void ShowLiteratureWindow()
        {
            window_Literature.Show();
        }

        public static void ShowLiterature1Window()
        {
            window_Literature_1.Show();
        }

        public static void ShowWritingWindow()
        {
            window_Writing.Show();
        }
        /// <summary>
        /// Process.Start with a web address hands it to the shell, which opens it in the default
        /// browser.
        /// </summary>
        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Process.Start("https://www.mendeley.com/guides/desktop");
        }

        /// <summary>
        /// Each of the following menu handlers opens one fixed web address in the default browser
        /// the same way.
        /// </summary>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.google.com");
        }

        private void MenuItem_Click_quillbot(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.Quillbot.com");
        }

        private void MenuItem_Click_googlescholar(object sender, RoutedEventArgs e)
        {
            Process.Start("https://scholar.google.com");
        }

        private void MenuItem_Click_scihub(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.sci-hub.st");
        }

        private void MenuItem_Click_sciencedirect(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.sciencedirect.com");
        }

        private void MenuItem_Click_jurn(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.jurn.org");
        }

        private void MenuItem_Click_doaj(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.doaj.org");
        }

        private void MenuItem_Click_mycite(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.mycite.com");
        }

        private void MenuItem_Click_scimagojr(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.scimagojr.com");
        }

        private void MenuItem_Click_Diagrameditor(object sender, RoutedEventArgs e)
        {
            Process.Start("https://www.diagrameditor.com");
        }

        private void MenuItem_Click_freetranslator(object sender, RoutedEventArgs e)
        {
            Process.Start("https://www.translate.com");
        }

        private void MenuItem_Click_freeFullpdf(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.freefullpdf.com");
        }

        private void MenuItem_Click_Scienceopen(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.scienceopen.com");
        }

        private void MenuItem_Click_researchgate(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.researchgate.net");
        }

        private void MenuItem_Click_Scholarcy(object sender, RoutedEventArgs e)
        {
            Process.Start("https://www.scholarcy.com/");
        }

        private void MenuItem_Click_Eprevodilac(object sender, RoutedEventArgs e)
        {
            Process.Start("https://en.eprevodilac.com/");
        }

        private void MenuItem_Click_AppDiagram(object sender, RoutedEventArgs e)
        {
            Process.Start("https://app.diagrams.net/");
        }

        /// <summary>
        /// Starting the timer makes SaveMasterFile run every 60 seconds until the checkbox is
        /// cleared. The first save happens one full interval after checking, not immediately.
        /// </summary>
        private void AutoSaver_Checked(object sender, RoutedEventArgs e)
        {
            dispatcherTimer.Start();
        }

        /// <summary>
        /// Runs on the UI thread and saves exactly as the close handler does. Any error raises a
        /// modal message box at each tick until it is fixed.
        /// </summary>
        void DispatcherAutoSaver_Tick(object sender, EventArgs e)
        {
            SaveMasterFile();
        }

        private void AutoSaver_Unchecked(object sender, RoutedEventArgs e)
        {
            // Stopping the timer leaves all files written so far in place.
            if (this.Dispatcher != null)
            {
                dispatcherTimer.Stop();
            }
        }

        /// <summary>
        /// Opens a modal web page window with a scholarly search for the typed text. An empty box
        /// or the unchanged "Search" placeholder is ignored.
        /// </summary>
        private void TxtboxSearch_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (!String.IsNullOrEmpty(TextBox_Search.Text) && TextBox_Search.Text != "Search")
                {
                    WindowWebPage WindowWebPage = new WindowWebPage();
                    // The query text is escaped before being appended. For example, "action
                    // research" becomes "action%20research", so spaces and symbols cannot break
                    // the address.
                    WindowWebPage.FrameWithinGrid.Navigate(new Uri("https://scholar.google.com/scholar?hl=en&as_sdt=0%2C5&q=" + Uri.EscapeDataString(TextBox_Search.Text), UriKind.RelativeOrAbsolute));
                    WindowWebPage.ShowDialog();
                }
            }
            catch (System.Exception err)
            {
                new MessageBoxCustom("Exception occured:\n" + err.Message.ToString(),
               MessageType.Error, MessageButtons.Ok).ShowDialog();
            }
        }

        /// <summary>
        /// Loads every section from the Master folder, replacing what is on screen without asking
        /// first.
        /// </summary>
        private void BtnLoad_Click(object sender, RoutedEventArgs e)
        {
            LoadMasterFile();
        }

        /// <summary>
        /// Creates a fresh preview page on each click from the temporary RTF path and both findings
        /// grids. It relies on the findings page field being set, which the constructor ensures.
        /// </summary>
        private void BtnPreview_Click(object sender, RoutedEventArgs e)
        {
            Page_Preview oPage_Preview = new Page_Preview(tempOutputfile, oPage_Dapatan_Kajian.datagrid, oPage_Dapatan_Kajian.datagrid1);
            this.pageContainer.Content = oPage_Preview;
        }

        private void BtnReferences_Click(object sender, RoutedEventArgs e)
        {
            // Left-clicking opens the button's own context menu anchored to the button. Setting
            // Handled stops the click from bubbling further.
            Button button = sender as Button;
            ContextMenu contextMenu = button.ContextMenu;
            contextMenu.PlacementTarget = button;
            contextMenu.IsOpen = true;
            e.Handled = true;
        }

        private void BtnColorBox_Click(object sender, RoutedEventArgs e)
        {
            // Uses the Windows Forms colour dialog, so its colour has to be converted to a WPF
            // colour below.
            System.Windows.Forms.ColorDialog ColorBox = new System.Windows.Forms.ColorDialog();
            if (ColorBox.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Each channel (alpha, red, green, blue) is copied across, and the brush is stored
                // so that pages created later receive the same colour.
                solidbrushbackground = new SolidColorBrush(Color.FromArgb(ColorBox.Color.A, ColorBox.Color.R, ColorBox.Color.G, ColorBox.Color.B));
                DockPanelMain.Background = solidbrushbackground;
                ResetBackground(solidbrushbackground);
            }
        }

        private void BtnEmail_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.gmail.com");
        }

        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            //save as word
            Page_Preview oPage_Preview = new Page_Preview(tempOutputfile, oPage_Dapatan_Kajian.datagrid, oPage_Dapatan_Kajian.datagrid1);
            //wait till data is not saved completely
            Thread.Sleep(100);


            //Open word document
            var wordApp = new Microsoft.Office.Interop.Word.ApplicationClass();
            // Starts as null so that the finally block can tell whether a document was actually
            // opened before closing it.
            Microsoft.Office.Interop.Word.Document aDoc = null;
            try
            {
                // Word's interop methods take their arguments by ref as objects, and Missing.Value
                // stands for each optional argument left at its default.
                Object oTemp = tempOutputfile;
                Object oMissing = System.Reflection.Missing.Value;
                Object oReadOnly = false;
                // Opens the temporary RTF file built for the preview, not read-only, so it can be
                // written out again in another format.
                aDoc = wordApp.Documents.Open(ref oTemp, ref oMissing,
                                ref oReadOnly, ref oMissing, ref oMissing, ref oMissing,
                                ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                                    ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                                    ref oMissing, ref oMissing);
                System.Windows.Forms.SaveFileDialog saveFileDialog1;
                saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();

                // The dialog starts in the C: root unless a previous directory is restored, and
                // accepts only the .docx filter.
                saveFileDialog1.InitialDirectory = "C:\\";
                saveFileDialog1.Title = "Save word Files";
                saveFileDialog1.CheckPathExists = true;
                saveFileDialog1.DefaultExt = "docx";
                saveFileDialog1.Filter = "Word files (*.docx)|*.docx";
                saveFileDialog1.FilterIndex = 2;
                saveFileDialog1.RestoreDirectory = true;
                // The document is written only when the dialog returns OK. Cancelling leaves no
                // file behind and still shuts Word down in finally.
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // wdFormatDocumentDefault writes Word's default document format, which matches
                    // the .docx extension the dialog offers.
                    aDoc.SaveAs(saveFileDialog1.FileName, WdSaveFormat.wdFormatDocumentDefault);
                    new MessageBoxCustom("You have saved this document as:\n" + saveFileDialog1.FileName,
                   MessageType.Success, MessageButtons.Ok).ShowDialog();
                }
            }
            catch (System.Exception err)
            {
                new MessageBoxCustom("Exception occured:\n" + err.Message.ToString(),
               MessageType.Error, MessageButtons.Ok).ShowDialog();
            }
            finally
            {
                // The finally block runs after success, cancel or error. It closes the document if
                // one was opened and always quits the Word instance started here, so the instance
                // does not stay running.
                Object oMissing = System.Reflection.Missing.Value;
                Object oSaveChanges = System.Reflection.Missing.Value;
                if (aDoc != null)
                    aDoc.Close(ref oSaveChanges, ref oMissing, ref oMissing);
                wordApp.Quit(ref oSaveChanges, ref oMissing, ref oMissing);
            }
        }

        /// <summary>
        /// After confirmation, deletes the Master folder and empties every section on screen. Files
        /// and text are removed together, so a later load has nothing to restore.
        /// </summary>
        private void BtnClearProject_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only a true dialog result proceeds; No or a dismissed dialog returns with
                // nothing changed.
                if (new MessageBoxCustom("Are you sure want to delete the existing project ??",
              MessageType.Confirmation, MessageButtons.YesNo).ShowDialog() != true)
                    return;
                String path = AppDomain.CurrentDomain.BaseDirectory + @"\Master";
                if (Directory.Exists(path))
                {
                    // Deletes the folder recursively, removing all saved section and grid files.
                    // If auto-save is on, the next tick recreates the folder with the now-empty
                    // content.
                    Directory.Delete(path, true);
                }

                if (oPage_Title != null)
                {
                    // Clearing Blocks empties the FlowDocument itself, and the next save writes an
                    // empty XAML package for this box.
                    oPage_Title.rtbTitle.Document.Blocks.Clear();
                    oPage_Title.ListAuthors.Items.Clear();
                    oPage_Title.ListAuthors.Items.Refresh();
                }


                if (oPage_Abstract != null)
                {
                    oPage_Abstract.rtbAbstrak.Document.Blocks.Clear();
                    oPage_Abstract.rtbKeywords.Document.Blocks.Clear();                 
                }

                if (oPage_Pendahuluan != null)
                {
                    oPage_Pendahuluan.rtbIntroduction.Document.Blocks.Clear();
                    oPage_Pendahuluan.rtbKonteks.Document.Blocks.Clear();
                }
                if (oPage_Refleksi_Kajian_Lalu != null)
                {
                    oPage_Refleksi_Kajian_Lalu.rtbRefleksi.Document.Blocks.Clear();
                }

                if (oPage_Fokus_Kajian != null)
                {
                    oPage_Fokus_Kajian.rtbFocusKajian.Document.Blocks.Clear();
                }

                if (oPage_Pungutan_Data_Awal != null)
                {
                    oPage_Pungutan_Data_Awal.rtbPungutan.Document.Blocks.Clear();
                }

                if (oPage_Objecktif_Dan_Soalan_Kajian != null)
                {
                    oPage_Objecktif_Dan_Soalan_Kajian.rtbObjektif.Document.Blocks.Clear();
                    oPage_Objecktif_Dan_Soalan_Kajian.rtbObjektif_Khusus.Document.Blocks.Clear();
                    oPage_Objecktif_Dan_Soalan_Kajian.rtbSOALAN_KAJIAN.Document.Blocks.Clear();
                }


                if (oPage_Methodologi_Kajian != null)
                {
                    oPage_Methodologi_Kajian.rtbKaedah1.Document.Blocks.Clear();
                    oPage_Methodologi_Kajian.rtbKaedah2.Document.Blocks.Clear();
                    oPage_Methodologi_Kajian.rtbKaedah3.Document.Blocks.Clear();
                }

                if (oPage_Peserta_Kajian != null)
                {
                    oPage_Peserta_Kajian.rtbPeserta.Document.Blocks.Clear();
                }

                if (oPage_Pelaksanaan_Kajian != null)
                {
                    oPage_Pelaksanaan_Kajian.rtbPeringkat1.Document.Blocks.Clear();
                    oPage_Pelaksanaan_Kajian.rtbPeringkat2.Document.Blocks.Clear();
                    oPage_Pelaksanaan_Kajian.rtbPeringkat3.Document.Blocks.Clear();
                    oPage_Pelaksanaan_Kajian.rtbPeringkat4.Document.Blocks.Clear();
                }

                if (oPage_Dapatan_Kajian != null)
                {
                    // Each grid is reset to two empty LiteratureReview rows. That puts its items
                    // back in the shape SaveDataGrid2File handles in its second branch, instead of
                    // the DataRowView rows left by a load.
                    oPage_Dapatan_Kajian.datagrid.ItemsSource = null;
                    oPage_Dapatan_Kajian.datagrid.ItemsSource = new List<LiteratureReview>()
                    {
                        new LiteratureReview()
                        {Findings1=string.Empty,Findings2=string.Empty,Findings3=string.Empty,Findings4=string.Empty,Findings5=string.Empty },
                        new LiteratureReview()
                        {Findings1=string.Empty,Findings2=string.Empty,Findings3=string.Empty,Findings4=string.Empty,Findings5=string.Empty }
                    };

                    oPage_Dapatan_Kajian.datagrid1.ItemsSource = null;
                    oPage_Dapatan_Kajian.datagrid1.ItemsSource = new List<LiteratureReview>()
                    {
                        new LiteratureReview()
                        {Findings1=string.Empty,Findings2=string.Empty,Findings3=string.Empty,Findings4=string.Empty,Findings5=string.Empty },
                        new LiteratureReview()
                        {Findings1=string.Empty,Findings2=string.Empty,Findings3=string.Empty,Findings4=string.Empty,Findings5=string.Empty }
                    };
                    oPage_Dapatan_Kajian.rtbDapatan_pemerhatian.Document.Blocks.Clear();
                    oPage_Dapatan_Kajian.rtbDapatan_Pradanpos.Document.Blocks.Clear();
                    oPage_Dapatan_Kajian.rtbDapatan_analisis_dokumen.Document.Blocks.Clear();
                    oPage_Dapatan_Kajian.rtbDapatan_analisis_soal_selidik.Document.Blocks.Clear();
                    oPage_Dapatan_Kajian.rtbRUMUSAN_REFLEKSI_DAPATAN.Document.Blocks.Clear();
                }

                if (oPage_Kajian_Lanjutan != null)
                {
                    oPage_Kajian_Lanjutan.rtbRumusan.Document.Blocks.Clear();
                    oPage_Kajian_Lanjutan.rtbCadangan.Document.Blocks.Clear();
                }

                if (window_References != null)
                {
                    // The reference text lives in the separate references window, so that window
                    // is cleared here as well.
                    window_References.rtbReferences.Document.Blocks.Clear();
                }
            }
            catch (System.Exception err)
            {
                // A failure partway through leaves the sections already cleared empty, even though
                // the folder may already be deleted.
                new MessageBoxCustom("Exception occured:\n" + err.Message.ToString(),
               MessageType.Error, MessageButtons.Ok).ShowDialog();
            }
        }


        #endregion
    }
}
