/*
 * Drives a WPF window that crawls one website and lists plagiarism matches found for its pages.
 * Starting a run validates and normalises the entered address and resets shared counters and
 * caches. It then starts a background task with one long-running worker, which takes URLs from a
 * locked queue, hands each to Checker.PerformCheckOnURL, queues each newly found link once and
 * inserts every page match into ResultsGrid through the dispatcher. A second task refreshes the
 * counters and elapsed time every half second until EndOfCheck is set or StopCheck cancels the
 * shared tokenSource. Other handlers open links, copy matched text, export the grid to CSV and
 * save the address and search type to user settings.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using HtmlAgilityPack;
using MahApps.Metro.Controls.Dialogs;
using Microsoft.Win32;
using Website_Plagiarism_Checker.Properties;
using MahApps.Metro.Controls;
using System.Windows.Documents;

namespace Website_Plagiarism_Checker
{

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// Replaced by a new source at the start of each run, so a Stop from an earlier run does
        /// not cancel the next one. The crawl, watcher and timer loops all read this field rather
        /// than a captured token.
        /// </summary>
        public CancellationTokenSource tokenSource = new CancellationTokenSource();
        public CancellationToken ct = new CancellationToken();
        public List<string> PagesToIgnore = new List<string>();
        public List<string> ChecksToIgnore = new List<string>();
        public List<KeyValuePair<string, string>> CheckOnPagesToIgnore = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Set by the watcher loop once no worker task is still running or cancellation is
        /// requested; the timer task polls it to stop refreshing labels.
        /// </summary>
        public bool EndOfCheck = false;
        public bool EndOfSecondaryCheck = false;
        /// <summary>
        /// Starts true, so CheckForInternetConnection waits only through its first one-second sleep
        /// before testing the connection.
        /// </summary>
        public bool LoadedMainWindow = true;

        /// <summary>
        /// Incremented by the worker for each page checked and also used as that page's URLID; the
        /// timer task reads it for the Pages crawled label.
        /// </summary>
        public int PagesCrawledCounter = 0;

        /// <summary>
        /// Reset to zero each run and increased by the LinksChecked count of each page result.
        /// </summary>
        public int PlagiarismLinksChecked = 0;

        /// <summary>
        /// Restores saved input and starts the background connection test, then shows the intro
        /// window and hides the application's main window.
        /// </summary>
        public MainWindow()
        {
            // ServicePoints created after this line use the raised cap of 1000 concurrent
            // connections per host, so it is set before any request is made.
            ServicePointManager.DefaultConnectionLimit = 1000;
            InitializeComponent();
            LoadRemembers();
            CheckForInternetConnection();
            IntroWindow Intro = new IntroWindow();
            Intro.IntroBrowser.Navigate("https://intro.example/free-software/intro-page?software=plagiarism-checker");
            Intro.Show();
            Application.Current.MainWindow.Hide();
        }


        /// <summary>
        /// Restores the last address and selects the radio button matching the saved SearchType; a
        /// value other than Light, Medium or Heavy leaves all three unchecked.
        /// </summary>
        private void LoadRemembers()
        {
            WebsiteURLTextBox.Text = Settings.Default.LastWebsiteEntered;
            if (Settings.Default.SearchType == "Light")
            {
                LightRadioButton.IsChecked = true;
            }

            if (Settings.Default.SearchType == "Medium")
            {
                MediumRadioButton.IsChecked = true;
            }
            if (Settings.Default.SearchType == "Heavy")
            {
                HeavyRadioButton.IsChecked = true;
            }
        }

        /// <summary>
        /// Runs off the UI thread so the download does not block the window. The do-while sleeps at
        /// least one second, then repeats while LoadedMainWindow is false. A non-empty response
        /// ends silently, and any exception shows an accented error dialog on the main window. A
        /// successful but empty response shows nothing.
        /// </summary>
        public void CheckForInternetConnection()
        {
            Task.Run(() =>
            {
                do
                {
                    Thread.Sleep(1000);

                } while (!LoadedMainWindow);
                try
                {
                    using (var client = new WebClient())
                        if (client.DownloadString("http://www.bing.com").Length > 0)
                            return;
                    //Connected
                }
                catch (WebException ex)
                {
                    // Dialog calls must run on the UI thread, hence Dispatcher.Invoke; the return
                    // only leaves this lambda.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        var m = (Application.Current.MainWindow as MetroWindow);
                        m.MetroDialogOptions.ColorScheme = MetroDialogColorScheme.Accented;
                        DialogManager.ShowMessageAsync(m, "error", "Internet connection must be present");
                        return;

                    });
                }
                catch (Exception ex)
                {
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        var m = (Application.Current.MainWindow as MetroWindow);
                        m.MetroDialogOptions.ColorScheme = MetroDialogColorScheme.Accented;
                        DialogManager.ShowMessageAsync(m, "error", "Internet connection must be present");
                        return;

                    });
                }
            });
        }

        private void visitWebPage(object sender, RoutedEventArgs e)
        {
            Process.Start("http://tools.example");
        }


        private void showDelays(object sender, RoutedEventArgs e)
        {
        }


        private void showProxies(object sender, RoutedEventArgs e)
        {
        }

        private void showAbout(object sender, RoutedEventArgs e)
        {
        }


        private void exitThis(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Launches the clicked hyperlink's NavigateUri with the shell's default handler, then
        /// clears the grid selection and refreshes the items so no cell stays highlighted.
        /// </summary>
        private void DG_Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(((Hyperlink)e.OriginalSource).NavigateUri.ToString());
            ResultsGrid.UnselectAllCells();
            ResultsGrid.Items.Refresh();
        }

        /// <summary>
        /// The defaults on both parameters let code call it directly, as CopyText does, as well as
        /// wire it up as an event handler.
        /// </summary>
        private void IdUnselect(object sender = null, RoutedEventArgs e = null)
        {
            ResultsGrid.UnselectAllCells();
            ResultsGrid.Items.Refresh();
        }


        /// <summary>
        /// The button's DataContext is the row's result object; passing the address through Uri
        /// means a malformed address throws before anything is launched.
        /// </summary>
        private void OpenURL(object sender, RoutedEventArgs e)
        {
            var thisResult = (PlagiarismCheckResultObject)((Button)sender).DataContext;
            Process.Start(new Uri(thisResult.URLAddress).ToString());
            ResultsGrid.UnselectAllCells();
            ResultsGrid.Items.Refresh();
        }

        /// <summary>
        /// Validates the address on the UI thread, then splits the run into a crawl task and a
        /// timer task that share tokenSource, EndOfCheck and the counters. Any validation failure
        /// shows ShowErrors and returns before settings, caches or GUI state are touched.
        /// </summary>
        private void CheckViralButtonRun(object sender, RoutedEventArgs e)
        {
            // Holds every address queued in this run, stored without a trailing slash, so each
            // page is queued only once.
            var URlsWeKnownAbout = new ConcurrentBag<string>();
            EndOfCheck = false;
            PlagiarismLinksChecked = 0;

            ResultsGrid.Items.Clear();
            PagesCrawledCounter = 0;
            var UrlsLeftToProcess = new List<URLsToCheckObject>();
            tokenSource = new CancellationTokenSource();

            string host = "";
            if (!WebsiteURLTextBox.Text.ToLower().StartsWith("http"))
            {
                WebsiteURLTextBox.Text = "http://" + WebsiteURLTextBox.Text;
            }
            try
            {
                // Uri throws for a relative or malformed string, which lands in the catch; only
                // its Host is kept.
                var newURI = new Uri(WebsiteURLTextBox.Text);
                host = newURI.Host;
            }
            catch
            {
                new ShowErrors(this, new List<string>(new[] { "This does not look like a full valid URL", "For example http://www.test.com" }));
                return;
            }
            try
            {
                // Resolving the host catches unregistered names before a run starts; any failure
                // of the lookup aborts with a DNS message.
                Dns.GetHostEntry(host);
            }
            catch (Exception ex)
            {
                new ShowErrors(this, new List<string>(new[] { "DNS error - this does not appear to be a valid domain name", "For example http://www.test.com" }));
                return;
            }

            Settings.Default.LastWebsiteEntered = WebsiteURLTextBox.Text;
            Settings.Default.Save();
            // Resets state shared with the checking code so sentences and counts from a previous
            // run are not carried over.
            DataHolder.SentancesCache = new List<string>();
            DataHolder.SentancesChecked = 0;
         
            GUIManager.DisableUnusedGUIForRun();
            UrlsLeftToProcess.Add(new URLsToCheckObject { URLAddress = WebsiteURLTextBox.Text, Host = host });
            // One trailing slash is removed so the start address matches the form used for
            // discovered links. Both forms are recorded as known, so links back to the start page,
            // with or without the slash, are not queued again.
            if (WebsiteURLTextBox.Text.EndsWith("/"))
            {
                WebsiteURLTextBox.Text = WebsiteURLTextBox.Text.Substring(0, WebsiteURLTextBox.Text.Length - 1);

            }
            var websiteAddress = WebsiteURLTextBox.Text;
            URlsWeKnownAbout.Add(WebsiteURLTextBox.Text);
            URlsWeKnownAbout.Add(WebsiteURLTextBox.Text + "/");
            // Cleared per run so that plagiarism links checked in an earlier run are checked
            // again.
            PlagiarismLinkCache.CheckedPlagiarismURLs.Clear();
            Task.Run(() =>
            {
                // The worker's queue; every access is under lock(UrlsToCrawl) because discovered
                // links are appended here and the next page is taken from here.
                var UrlsToCrawl = new List<URLsToCheckObject>();
                UrlsToCrawl.Add(new URLsToCheckObject { URLAddress = websiteAddress, Host = host });

                var allTasks = new List<Task>();
                // The loop body runs once, so exactly one LongRunning worker is started; the
                // watcher below still treats allTasks as a set.
                for (int j = 0; j < 1; j++)
                {
                    var task = Task.Factory.StartNew(() =>
                    {
                        // Counts empty-queue attempts and is not reset by a successful take. Over
                        // the worker's life six 500 ms waits, three seconds in all, are allowed,
                        // and the seventh empty attempt ends the worker.
                        int tryCounter = 0;
                        while (true)
                        {
                            // Cancellation is checked only between pages, so a page already being
                            // checked finishes first.
                            if (tokenSource.IsCancellationRequested)
                            {
                                Logger.AddToActivityLog("Tasks stopped by user.");
                                GUIManager.EnableGUIForRun();
                                Logger.LoggerOn = false;
                                return;
                            }
                            var PageChecker = new Checker();
                            URLsToCheckObject thisURLToCheck = null;
                            lock (UrlsToCrawl)
                            {
                                try
                                {
                                    // First throws on an empty list; the catch turns that into the
                                    // wait-and-retry path.
                                    thisURLToCheck = UrlsToCrawl.First();
                                    UrlsToCrawl.RemoveAt(0);
                                }
                                catch
                                {
                                    if (tryCounter >= 6)
                                    {
                                        break;
                                    }
                                    tryCounter++;
                                    Thread.Sleep(500);
                                    continue;
                                    
                                }
                            }
                            Logger.AddToActivityLog("Checking " + thisURLToCheck.URLAddress +"....");
                            var resultOfThisCheck =  PageChecker.PerformCheckOnURL(thisURLToCheck,this);
                            PagesCrawledCounter++;
                            // URLID is the 1-based order in which pages were checked.
                            resultOfThisCheck.URLID = PagesCrawledCounter;
                      

                            //Queue new URLs that have been found on page
                            if (resultOfThisCheck.NewListOFURLSToCheck != null)
                            {
                                foreach (var aNewPageURL in resultOfThisCheck.NewListOFURLSToCheck)
                                {
                                    var newURLAddress = aNewPageURL.destinationURL;
                                    // A page linked as /about/ and as /about becomes the same key
                                    // here, so it is crawled once.
                                    if (newURLAddress.EndsWith("/"))
                                    {
                                        newURLAddress = newURLAddress.Substring(0, newURLAddress.Length - 1);
                                    }
                                    if (!URlsWeKnownAbout.Contains(newURLAddress))
                                    {
                                        URlsWeKnownAbout.Add(newURLAddress);
                                        lock (UrlsToCrawl)
                                        {
                                            UrlsToCrawl.Add(new URLsToCheckObject { URLAddress = newURLAddress, Host = host });
                                        }
                                    }
                                }
                            }
                            // The link list is dropped from the result once its links are queued;
                            // only the plagiarism part is used after this.
                            resultOfThisCheck.NewListOFURLSToCheck = null;
                            if (resultOfThisCheck.PlagiarismCheckResult != null)
                            {
                                PlagiarismLinksChecked += resultOfThisCheck.PlagiarismCheckResult.LinksChecked;
                                foreach (var thisResult in resultOfThisCheck.PlagiarismCheckResult.PageChecks)
                                {
                                    // Each match reaches the grid as soon as its page is done, not
                                    // at the end of the run.
                                    InsertPageCheckIntoDataGrid(thisResult);
                                }
                            }
                        }
                    }, TaskCreationOptions.LongRunning);
                    allTasks.Add(task);
                    Thread.Sleep(100);
                }
                // Polls every 100 ms. The check ends when the worker has completed, or at once on
                // cancellation even if the worker is still inside a page check.
                while (!EndOfCheck)
                {
                    Thread.Sleep(100);
                    bool foundAnotherTaskStillRunning = false;
                    foreach (var thisTask in allTasks)
                    {
                        if (thisTask.IsCompleted == false)
                        {
                            foundAnotherTaskStillRunning = true;
                            break;
                        }
                    }
                    if (tokenSource.IsCancellationRequested)
                    {
                        foundAnotherTaskStillRunning = false;
                    }
                    EndOfCheck = !foundAnotherTaskStillRunning;
                }
                if (tokenSource.IsCancellationRequested)
                {
                    Logger.AddToActivityLog("Task stopped by user.");
                }
                else
                {
                   
                    Logger.AddToActivityLog("Search complete.");
                }
                // Runs on both the stop and finish paths. StopCheck also calls EnableGUIForRun, so
                // a stopped run calls it more than once.
                GUIManager.EnableGUIForRun();
            }, tokenSource.Token);


            // Refreshes the status labels every 500 ms. Cancellation and EndOfCheck are both
            // tested before each refresh, so the labels keep the last values shown.
            Task.Run(() =>
            {
                var WhenStarted = DateTime.UtcNow;

                while (true)
                {
                    Thread.Sleep(500);

                    if (tokenSource.IsCancellationRequested)
                    {
                        Logger.AddToActivityLog("Tasks stopped by user.");
                        return;
                    }

                    if (EndOfCheck)
                    {
                        
                        Logger.AddToActivityLog("Crawl complete.");
                        return;
                    }
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        // Uses the Hours, Minutes and Seconds components padded to two digits; for
                        // example, 65 seconds gives 0, 1 and 5, shown as 00:01:05.
                        var diff = DateTime.UtcNow - WhenStarted;
                        var tHours = "" + diff.Hours;
                        var tMinutes = "" + diff.Minutes;
                        var tSeconds = "" + diff.Seconds;
                        if (tHours.Length == 1)
                        {
                            tHours = "0" + tHours;
                        }
                        if (tMinutes.Length == 1)
                        {
                            tMinutes = "0" + tMinutes;
                        }
                        if (tSeconds.Length == 1)
                        {
                            tSeconds = "0" + tSeconds;
                        }

                        PagesCrawled.Content = "Pages crawled: " + PagesCrawledCounter;

                        MatchesFoundLabel.Content = "Sentances checked: " + DataHolder.SentancesChecked;

                        RunDuration.Content = String.Format("Run duration: {0}:{1}:{2}", tHours, tMinutes, tSeconds);

                    });
                }

            }, tokenSource.Token);
        }


       

        /// <summary>
        /// Cancels the shared source, which the worker, watcher and timer loops each notice on
        /// their next poll. The GUI is re-enabled here at once, without waiting for the current
        /// page to finish.
        /// </summary>
        private void StopCheck(object sender, RoutedEventArgs e)
        {
            Logger.AddToActivityLog("Tasks stopped by user");
            Logger.LoggerOn = false;
            tokenSource.Cancel();
            GUIManager.EnableGUIForRun();
        }

        /// <summary>
        /// Clears the grid selection and refreshes the rows after the button click.
        /// </summary>
        private void Details(object sender, RoutedEventArgs e)
        {
            var thisResult = (PlagiarismCheckResultObject)((Button)sender).DataContext;

            ResultsGrid.UnselectAllCells();
            ResultsGrid.Items.Refresh();
        }

        /// <summary>
        /// The lock on GUIManager.LockGUI serialises grid updates with other holders of that lock,
        /// and Dispatcher.Invoke blocks the worker until the row is in place. New rows go to index
        /// 0, so the newest match is on top, while ID is the count before insertion plus one; the
        /// third match gets ID 3 and sits above IDs 2 and 1.
        /// </summary>
        private void InsertPageCheckIntoDataGrid(PlagiarismPageChecks PageCheck)
        {
            lock (GUIManager.LockGUI)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    PageCheck.ID = (ResultsGrid.Items.Count + 1);
                    ResultsGrid.Items.Insert(0, PageCheck);
                    ResultsGrid.Items.Refresh();
                });
            }
        }

        /// <summary>
        /// Wraps a value in double quotes and doubles any quote inside, so commas, quotes and line
        /// breaks stay in one CSV field; He said "hi" becomes "He said ""hi""". Null gives an
        /// empty, unquoted field.
        /// </summary>
        private static string CsvField(string value)
        {
            if (value == null)
            {
                return "";
            }
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Builds the whole CSV in memory in the grid's current order, newest match first, with the
        /// ID unquoted and the three text columns escaped by CsvField. The file is written only
        /// when the save dialog returns true; cancelling discards the text.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            if (ResultsGrid.Items.Count == 0)
            {
                new ShowErrors(this, new List<string>(new[] { "There are no results to export" }));
                return;
            }

            var export = "\"ID\",\"URL of your page\",\"URL of page with plagiarism\",\"Copied text\"\r\n";
            foreach (var thisRow in ResultsGrid.Items)
            {
                export += ((PlagiarismPageChecks)thisRow).ID.ToString() + "," + CsvField(((PlagiarismPageChecks)thisRow).SourcePageURL) + "," + CsvField(((PlagiarismPageChecks)thisRow).DestinationPageURL)
                    + "," + CsvField(((PlagiarismPageChecks)thisRow).TextCopied) + "\r\n";

            }
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = "Results";
            dlg.DefaultExt = ".csv";
            dlg.Filter = "Comma Separated Values (.csv)|*csv";
            var result = dlg.ShowDialog();
            if (result == true)
            {
                System.IO.File.WriteAllText(dlg.FileName, export);
            }
        }

        private void showSubmitBug(object sender, RoutedEventArgs e)
        {
            new SubmitBug(this);
        }

        

        /// <summary>
        /// Saves the address on every key release, so LoadRemembers restores the last text typed
        /// even if no run is started.
        /// </summary>
        private void WebsiteURLTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            Settings.Default.LastWebsiteEntered = WebsiteURLTextBox.Text;
            Settings.Default.Save();
        }

        /// <summary>
        /// The three radio handlers share one body: each reads all three buttons and saves
        /// whichever is checked. Light is tested last, so it wins if more than one reports checked.
        /// </summary>
        private void LightRadioButton_Click(object sender, RoutedEventArgs e)
        {
            if (HeavyRadioButton.IsChecked == true)
            {
                Settings.Default.SearchType = "Heavy";
            }
            if (MediumRadioButton.IsChecked == true)
            {
                Settings.Default.SearchType = "Medium";
            }
            if (LightRadioButton.IsChecked == true)
            {
                Settings.Default.SearchType = "Light";
            }
            Settings.Default.Save();
        }

        /// <summary>
        /// Saves the search type the same way as the Light handler.
        /// </summary>
        private void MediumRadioButton_Click(object sender, RoutedEventArgs e)
        {
            if (HeavyRadioButton.IsChecked == true)
            {
                Settings.Default.SearchType = "Heavy";
            }
            if (MediumRadioButton.IsChecked == true)
            {
                Settings.Default.SearchType = "Medium";
            }
            if (LightRadioButton.IsChecked == true)
            {
                Settings.Default.SearchType = "Light";
            }
            Settings.Default.Save();
        }

        /// <summary>
        /// Saves the search type the same way as the Light handler.
        /// </summary>
        private void HeavyRadioButton_Click(object sender, RoutedEventArgs e)
        {
            if (HeavyRadioButton.IsChecked == true)
            {
                Settings.Default.SearchType = "Heavy";
            }
            if (MediumRadioButton.IsChecked == true)
            {
                Settings.Default.SearchType = "Medium";
            }
            if (LightRadioButton.IsChecked == true)
            {
                Settings.Default.SearchType = "Light";
            }
            Settings.Default.Save();
        }

        private void showIgnoreText(object sender, RoutedEventArgs e)
        {
            new IgnoreText(this);
        }

        /// <summary>
        /// Any failure is swallowed, such as a DataContext that is not PlagiarismPageChecks or null
        /// text; the selection is cleared either way.
        /// </summary>
        private void CopyText(object sender, RoutedEventArgs e)
        {
            try
            {
                var sourceValue = (sender as FrameworkElement).DataContext as PlagiarismPageChecks;
  
                Clipboard.SetText(sourceValue.TextCopied);
            }
            catch (Exception et)
            {

            }
            IdUnselect();
        }

        private void showBingSettings(object sender, RoutedEventArgs e)
        {
            new showBingSettings(this);
        }
    }
}
