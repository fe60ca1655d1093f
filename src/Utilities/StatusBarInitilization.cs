/*
 * Drives the main window's status bar and a scrolling quote line. The constructor loads Quotes.txt
 * and joins its lines into one string. A one-second DispatcherTimer then rewrites the status text
 * with a fixed notice and the current time. On each tick it also drops the first character of the
 * quote string, so the quotes appear to scroll and start again once used up.
 */
using AR_Plus.pages;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;

namespace AR_Plus.Utilities
{
    class StatusBarInitilization
    {
        List<string> QuotesList;
        MainWindow mainWindow;
        string sQuotes = string.Empty;
        public StatusBarInitilization(MainWindow mainWindow)
        {
            this.mainWindow = mainWindow;
            // Must run before GetQuotes, because GetQuotes joins QuotesList.
            ReadQuotesFile();
            StatusTimeTicker();
            GetQuotes();
        }

        private void ReadQuotesFile()
        {
            string[] lines = System.IO.File.ReadAllLines("Quotes.txt");
            QuotesList = new List<string>(lines);
        }

        private void GetQuotes()
        {
            sQuotes = String.Join(" ..... ", QuotesList);
        }

        private void StatusTimeTicker()
        {

            DispatcherTimer dispatcherStatusTimer;
            dispatcherStatusTimer = new DispatcherTimer();
            dispatcherStatusTimer.Tick += new EventHandler(DispatcherStatusTimer_Tick);
            dispatcherStatusTimer.Interval = new TimeSpan(0, 0, 1);
            dispatcherStatusTimer.Start();
        }

        void DispatcherStatusTimer_Tick(object sender, EventArgs e)
        {
            string sCopyRight = "Copyright © 2021 [Dr Jane Doe & Prof John Roe]. All Rights Reserved.";
            mainWindow.Status.Text = sCopyRight + "  " + DateTime.Now.ToString();

            if (sQuotes.Length == 0)
            {
                GetQuotes();
            }

            // For example, "ab" shows "b", then ""; the next tick joins the full list again. An
            // empty Quotes.txt keeps the quote line blank.
            sQuotes = sQuotes.Length > 0 ? sQuotes.Remove(0, 1) : sQuotes;
            mainWindow.Quotes.Text = sQuotes;
        }
    }
}
