/*
 * Keeps the application's list of alerts as one shared instance, backed by an alerts.txt file in
 * AlertFolderPath with one AlertModel line per alert. AlertFolderPath and Dispatcher must be set
 * before Instance is first read, because the constructor loads the file then and list inserts go
 * through Dispatcher. NewAlert appends to the file and puts the alert at the front of the list, so
 * the list runs newest first while the file runs oldest first. AcknowledgeAllAlerts rewrites the
 * whole file from the list. A private lock serializes loading, adding and acknowledging.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Windows.Threading;

namespace BelteLin.Infrastructure
{
    public class AlertViewModel : INotifyPropertyChanged
    {
        #region Properties
        /// <summary>
        /// Must be set before Instance is first read. Otherwise the constructor leaves the model
        /// disabled.
        /// </summary>
        public static string AlertFolderPath { get; set; }
        /// <summary>
        /// Runs list inserts on the thread that owns the collection. Load already needs it, so it
        /// must be set before the first Instance read.
        /// </summary>
        public static Dispatcher Dispatcher { get; set; }
        private string _filename = string.Empty;

        private static AlertViewModel instance = null;
        /// <summary>
        /// Created lazily on first read, which is when the constructor runs and loads the file.
        /// </summary>
        public static AlertViewModel Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new AlertViewModel();
                }

                return instance;
            }
        }

        /// <summary>
        /// Guards Load, the duplicate check and file append in NewAlert, and the rewrite in
        /// AcknowledgeAllAlerts.
        /// </summary>
        private readonly object _lock = new object();
        private ObservableCollection<AlertModel> _alertList;
        public ObservableCollection<AlertModel> AlertList
        {
            get { return _alertList; }
        }

        private AlertModel _SelectedAlert = null;
        /// <summary>
        /// Selecting an alert marks it acknowledged and raises PropertyChanged. The other methods
        /// set _SelectedAlert directly, which raises nothing.
        /// </summary>
        public AlertModel SelectedAlert
        {
            get
            {
                return _SelectedAlert;
            }
            set
            {
                if (_SelectedAlert == value)
                    return;

                _SelectedAlert = value;
                if (_SelectedAlert != null)
                    _SelectedAlert.Acknowledged = true;
                RaisePropertyChanged("SelectedAlert");
            }
        }

        /// <summary>
        /// This and the other counts below are recomputed from the current list on each read. No
        /// change notification is raised for them here.
        /// </summary>
        public int AlertInfoNotAcknowledgedCount
        {
            get
            {
                return _alertList.Count(i => (i.Severity == AlertSeverity.Info) && !i.Acknowledged);
            }
        }

        public int AlertWarningNotAcknowledgedCount
        {
            get
            {
                return _alertList.Count(i => (i.Severity == AlertSeverity.Warning && !i.Acknowledged));
            }
        }

        public int AlertErrorNotAcknowledgedCount
        {
            get
            {
                return _alertList.Count(i => (i.Severity == AlertSeverity.Error && !i.Acknowledged));
            }
        }

        public int AlertNotAcknowledgedCount
        {
            get
            {
                return _alertList.Count(i => !i.Acknowledged);
            }
        }

        public int AlertCount
        {
            get
            {
                return AlertList.Count;
            }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Private, so creation goes through Instance. Without a folder path it logs and returns,
        /// leaving _isEnabled false, so NewAlert and AcknowledgeAllAlerts then do nothing.
        /// </summary>
        private AlertViewModel()
        {
            if(String.IsNullOrEmpty(AlertFolderPath))
            {
                HMLogger.Instance.Log("You must set AlertFolderPath before getting an AlertViewModel instance.");
                return;
            }

            _isEnabled = true;
            _filename = Path.Combine(AlertFolderPath, "alerts.txt");

            Load();
        }
        #endregion

        public static readonly string diskSpaceFaqLink = @"http://faq.example/questions/2891/I%27m+Running+Out+of+Disk+Space";
        public static readonly string playMoneyFaqLink = @"http://faq.example/questions/2901/Play+Money+Hands";
        public static readonly string pokerStarsSiteSetupFaq = @"http://faq.example/questions/642/Poker+Stars+Setup";
        public static readonly string fullTiltPokerSiteSetupFaq = @"http://faq.example/questions/621/Full+Tilt+Setup";

        /// <summary>
        /// Starts a fresh list, then reads alerts.txt line by line and skips empty lines. Each
        /// alert goes to index 0, so the last line in the file, the newest, ends up first. For
        /// example, lines A, B, C give the list C, B, A, and C is selected. A missing file leaves
        /// the list empty. Any exception is logged, and the list keeps whatever was read before it.
        /// </summary>
        private void Load()
        {
            lock (_lock)
            {
                StreamReader sr = null;

                try
                {
                    _alertList = new ObservableCollection<AlertModel>();

                    if (!File.Exists(_filename))
                        return;

                    sr = new StreamReader(_filename);

                    string alertString;

                    while ((alertString = sr.ReadLine()) != null)
                    {
                        if (!String.IsNullOrEmpty(alertString))
                        {
                            AlertModel a = new AlertModel(alertString);
                            // Inserted through the dispatcher so the collection is changed on its
                            // owning thread.
                            Dispatcher.Invoke(new Action(() => _alertList.Insert(0, a)));
                        }
                    }

                    if(AlertList.Count > 0)
                    {
                        _SelectedAlert = AlertList[0];
                    }
                }
                catch (Exception ex)
                {
                    HMLogger.Instance.Log(ex);
                }
                finally
                {
                    // Closes the reader even when reading failed partway.
                    if (sr != null)
                        sr.Close();
                }
            }
        }

        #region PropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Uses the singleton as the event sender rather than this.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                if (Instance != null)
                {
                    handler(Instance, new PropertyChangedEventArgs(propertyName));
                }
            }
        }
        #endregion

        #region EventHandler
        // Event declaration
        public event EventHandler AlertTriggeredEvent;

        // Event triggering method
        public void OnAlertTriggeredEvent()
        {
            // If there are no subscribers, the value of AlertTriggeredEvent will be null.
            if (AlertTriggeredEvent != null)
                AlertTriggeredEvent(this, new EventArgs());
        }

        // Event declaration
        public event EventHandler AlertsAcknowledgedEvent;

        // Event triggering method
        public void OnAlertsAcknowledgedEvent()
        {
            // If there are no subscribers, the value of AlertsAcknowledgedEvent will be null.
            if (AlertsAcknowledgedEvent != null)
                AlertsAcknowledgedEvent(this, new EventArgs());
        }
        #endregion

        private bool _isEnabled;
        /// <summary>
        /// Adds an alert unless one of the same type is still inside its repeat window. With
        /// repeatAfterHours 24, an alert of that type stamped 10 hours ago suppresses the new one,
        /// while one stamped 30 hours ago does not. A disabled model returns at once.
        /// </summary>
        public void NewAlert(AlertType type, AlertSeverity severity, String title, String desc, String url, int repeatAfterHours)
        {
            AlertModel existing;
            AlertModel added = null;

            lock (_lock)
            {
                if (!_isEnabled)
                    return;

                try
                {
                    DateTime timeStamp = DateTime.Now;

                    // The scan starts at the front, the newest alert. A match with an empty title
                    // does not suppress the new alert.
                    existing = _alertList.FirstOrDefault(i => i.Type == type && i.TimeStamp.AddHours(repeatAfterHours) > timeStamp);

                    // If we didn't find the alert, we want to show it again. 
                    if (existing == null || String.IsNullOrEmpty(existing.Title))
                    {
                        AlertModel alert = new AlertModel(timeStamp, type, severity, title, desc, url, repeatAfterHours);
                        // Appending keeps the file oldest first, which is the order Load reverses.
                        File.AppendAllText(_filename, alert.ToString() + Environment.NewLine);

                        added = alert;

                        // The new alert becomes the selection only when nothing is selected yet.
                        if (_SelectedAlert == null)
                        {
                            _SelectedAlert = alert;
                        }
                    }
                }
                catch (Exception ex)
                {
                    HMLogger.Instance.Log(ex);
                }
            }

            // Nothing was added: the alert was a duplicate, the model is disabled, or the lookup
            // or file write threw.
            if (added == null)
                return;

            try
            {
                // The dispatcher call is made outside the lock so the UI thread can take it meanwhile.
                Dispatcher.Invoke(new Action(() => _alertList.Insert(0, added)));

                // Subscribers are notified only after the alert is in the list.
                OnAlertTriggeredEvent();

                HMLogger.Instance.Log("Alert: " + type + ", severity=" + severity + "desc=" + desc, Feature.HighPriority);
            }
            catch (Exception ex)
            {
                HMLogger.Instance.Log(ex);
            }
        }

        /// <summary>
        /// Rewrites alerts.txt from the list, keeping only the 51 newest alerts (indexes 0 to 50)
        /// and marking each kept one acknowledged. Walking from the last index down removes trimmed
        /// entries without shifting the ones still to visit. It also writes the oldest alert first,
        /// so the file keeps the order Load and NewAlert use. With 60 alerts, indexes 59 to 51 are
        /// removed and 51 lines are written.
        /// </summary>
        public void AcknowledgeAllAlerts()
        {
            lock (_lock)
            {
                StreamWriter sw = null;

                if (_isEnabled)
                {
                    try
                    {
                        if (File.Exists(_filename))
                            File.Delete(_filename);

                        sw = File.CreateText(_filename);

                        for (int i = _alertList.Count - 1; i >= 0; i--)
                        {
                            AlertModel alert = _alertList[i];

                            if (i > 50)
                            {
                                _alertList.RemoveAt(i);
                            }
                            else
                            {
                                if (!alert.Acknowledged)
                                    alert.Acknowledged = true;

                                sw.WriteLine(alert.ToString());
                            }
                        }

                        sw.Flush();

                        // Raised inside the lock, after the rewritten file has been flushed.
                        OnAlertsAcknowledgedEvent();

                        // The newest remaining alert becomes the selection, or none if the list is
                        // empty.
                        if (_alertList.Count > 0)
                        {
                            _SelectedAlert = _alertList[0];
                        }
                        else
                        {
                            _SelectedAlert = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        HMLogger.Instance.Log(ex);
                    }
                    finally
                    {
                        // Closes the writer even when the rewrite failed partway.
                        if (sw != null)
                            sw.Close();
                    }
                }
            }
        }
    }
}
