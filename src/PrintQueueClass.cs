/* This software monitors the printing events of the specified PC/Server and -
 * gives different options to the users, in order to do printing control on -
 * that of network or local PCs/Servers. */

using System;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;
using System.Threading;

namespace PrintingMonitor
{
    /// <summary>
    /// This class holds the Queue of PrinterClass Object and holds all the 
    /// responsibility for changing the Queue. This is the main class for controlling the
    /// Queue, so it is the only class which should deal with Queue.
    /// it is SINGLETON.
    /// </summary>
    class PrintQueueClass : Queue<PrinterClass>
    {
        #region Private Fields

        private ManagementObjectSearcher searchPrintJobs;
        private ManagementObjectCollection prntJobCollection;
        private QueueStateType QueueState;
        private Queue<PrinterClass> PrinterClassQueue;
        private PrinterClass CurrentPrinterClass;
        /// <summary>
        /// Stays NoEventCode while no dialog is showing.
        /// </summary>
        private UInt32 CurrentEventCode;    // none busy state used 0
        private MyPrintJobCollection PrintJobCollection;

        #endregion

        #region Private Constants

        const UInt32 NoEventCode = 0;

        private string searchQuery = "SELECT * FROM Win32_PrintJob";

        #endregion

        #region Constructor

        protected PrintQueueClass()
        {
            PrinterClassQueue = new Queue<PrinterClass>();
            QueueState = QueueStateType.Ready;
            CurrentPrinterClass = null;
            LogFile = LogFileClass.Instance();
            // The searcher has no scope given, so it queries the default management scope of the
            // local machine.
            searchPrintJobs = new ManagementObjectSearcher(searchQuery);
        }

        #endregion

        #region Singleton

        private static PrintQueueClass _instance;

        public static PrintQueueClass Instance()
        {
            // The single instance is created on the first call. The constructor is protected, so
            // Instance is how this class is obtained here.
            if (_instance == null)
            {
                _instance = new PrintQueueClass();
            }

            return _instance;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// resets the PrintQueueClass list to empty
        /// </summary>
        public void ResetQueue()
        {
            // Only waiting items are dropped. QueueState and the shown event are kept, so a dialog
            // already open stays until ReleaseQueue.
            PrinterClassQueue.Clear();
        }

        /// <summary>
        /// takes in a PrinterClass and uses it in the queued  print memo forms 
        /// and queues it if necessary
        /// </summary>
        /// <param name="PrinterClass"></param>
        public void AddToQueue(PrinterClass PrinterClass)
        {
            MyPrintJob TmpPrintJob = null;
            // ResumeAllTotalMax, PauseResumeAllTotal and CancelAllTotal read this field. They rely
            // on AddToQueue having run at least once to assign it.
            PrintJobCollection = MyPrintJobCollection.Instance();
            PaperCountTotalClass TmpPaperCountTotalClass = null;

            // consecutive events on the exact same print job are ignored
            if (SearchQueueForEventCode(PrinterClass))
            {
                LogFile.WriteToLogFile("error : same event code exists in the queue", false);
                return;
            }

            // in case the print job is of total type, we search it by name and JobID
            // because one document can have more than one print job
            // a consecutive event would possibly have the different EventCode, so -
            // we have to search the document name and JobID
            if (PrinterClass.GetEventType() == PrinterEventType.PaperCountTotalEvent)
            {
                TmpPrintJob = PrintJobCollection.SearchJobIDInPrintJobCollection(PrinterClass);
                if (TmpPrintJob != null)
                {
                    // pauses the print job we catched the notification of, so that we be able
                    // to have control over printing activities we are notified of
                    if (!PauseResumePrintJob(TmpPrintJob.Name, TmpPrintJob.JobID, PrinterAction.Pause))
                    {
                        LogFile.WriteToLogFile("error : couldnt pause specified JobID", false);
                        return;
                    }
                    else
                        LogFile.WriteToLogFile("doing : Paused PrintJob", false);
                }
                else
                {
                    LogFile.WriteToLogFile("error : didnt find specified JobID to pause", false);
                    return;
                }

                // the queue may contain an element with the same printer name and printer event code
                // if that happens, we do not have to pop another memo form on the screen
                // instead we replace the NumOfPapers property of that object with the new value
                // nor when a total form is on the screen, as it resumes or cancels all totals;
                // else the event waits its turn in the queue
                if ((PrinterClassQueue.Count != 0) || (QueueState == QueueStateType.Busy))
                {
                    TmpPaperCountTotalClass = (PaperCountTotalClass)PrinterClass;
                    if (SearchQueueForPaperTotalEvent(PrinterClass, TmpPaperCountTotalClass.NumOfPapers) ||
                        (CurrentPrinterClass.GetEventType() == PrinterEventType.PaperCountTotalEvent))
                        return;
                }
            }
            
            if (PrinterClass.GetEventType() == PrinterEventType.ErrorEvent)
            {
                TmpPrintJob = PrintJobCollection.SearchJobIDInPrintJobCollection(PrinterClass);
                if (TmpPrintJob != null)
                {
                    // pauses the print job we catched the notification of, so that we be able
                    // to have control over printing activities we are notified of
                    if (!PauseResumePrintJob(TmpPrintJob.Name, TmpPrintJob.JobID, PrinterAction.Pause))
                    {
                        LogFile.WriteToLogFile("error : couldnt pause specified JobID", false);
                        return;
                    }
                    else
                        LogFile.WriteToLogFile("doing : Paused PrintJob", false);
                }
                else
                {
                    LogFile.WriteToLogFile("error : didnt find specified JobID to pause", false);
                    return;
                }
            }

            // PaperCountMaxEvent skips both blocks above: it is queued without pausing any job.
            PrinterClassQueue.Enqueue(PrinterClass);

            // if the queue is not available at the moment, we cant just pop new memo forms into the screen !!
            // (and the event on the screen stays the current one, which its window reads)
            if (QueueState != QueueStateType.Busy)
            {
                CurrentPrinterClass = PrinterClass;
                RetreiveFromQueue();
            }

            return;
        }

        /// <summary>
        /// takes out the topmost element on the queue and returns it
        /// </summary>
        /// <returns></returns>
        public PrinterClass RetreiveFromQueue()
        {
            if ((PrinterClassQueue.Count != 0) || (QueueState == QueueStateType.Busy))
            {
                // Busy is set before dequeuing. Any AddToQueue call made while the dialog is open
                // then only enqueues, so one dialog shows at a time. The state stays Busy until
                // ReleaseQueue is called.
                QueueState = QueueStateType.Busy;

                CurrentPrinterClass = PrinterClassQueue.Dequeue();
                PrinterEventType TmpPrinterEventType = CurrentPrinterClass.GetEventType();

                // if at any moment we decide to block a specific eventtype and dont want -
                // to show it on screen we would consider that event as already shown and
                // ignore this event and process the next event (if there is any)
                if ((TmpPrinterEventType == PrinterEventType.PaperCountTotalEvent) && (!ConfigClass.AllowPaperCount) ||
                   (TmpPrinterEventType == PrinterEventType.ErrorEvent) && (!ConfigClass.ShowErrorMessages))
                {
                    // A blocked event counts as already shown. ReleaseQueue goes Ready and pulls
                    // the next item, so a run of blocked events is worked through by recursion
                    // between these two methods. The method returns null here even when a later
                    // item gets shown. A blocked total event is closed as its form would be: the
                    // jobs waiting on the total resume and are counted.
                    if (TmpPrinterEventType == PrinterEventType.PaperCountTotalEvent)
                    {
                        PauseResumeAllTotal(PrinterAction.Resume);
                        PrintJobCollection.SetAllTotalToDisposed();
                    }
                    this.ReleaseQueue();
                    return null;
                }

                switch (TmpPrinterEventType)
                {
                    case PrinterEventType.PaperCountMaxEvent:
                        // The shown event's code and printer name are kept so
                        // SearchQueueForEventCode rejects repeats of the notice on screen.
                        CurrentEventCode = CurrentPrinterClass.PrinterEventCode;
                        CurrentPrinterName = CurrentPrinterClass.PrinterName;
                        Thread ShowPaperCountMaxThread1;
                        // The dialog runs modally on its own thread, so the caller (AddToQueue or
                        // ReleaseQueue) returns right away instead of waiting for the user.
                        ShowPaperCountMaxThread1 = new Thread(new ThreadStart(ShowPaperCountMaxForm));
                        ShowPaperCountMaxThread1.Start();
                        break;
                    case PrinterEventType.PaperCountTotalEvent:
                        CurrentEventCode = CurrentPrinterClass.PrinterEventCode;
                        CurrentPrinterName = CurrentPrinterClass.PrinterName;
                        Thread ShowPaperCountTotalThread1;
                        ShowPaperCountTotalThread1 = new Thread(new ThreadStart(ShowPaperCountTotalForm));
                        ShowPaperCountTotalThread1.Start();
                        break;
                    case PrinterEventType.ErrorEvent:
                        CurrentEventCode = CurrentPrinterClass.PrinterEventCode;
                        CurrentPrinterName = CurrentPrinterClass.PrinterName;
                        Thread ShowPrintErrorThread1;
                        ShowPrintErrorThread1 = new Thread(new ThreadStart(ShowPrintErrorForm));
                        ShowPrintErrorThread1.Start();
                        break;
                }

                return CurrentPrinterClass;
            }

            return null;
        }

        /// <summary>
        /// resumes or cancels all in case of specified events, just no user interaction
        /// </summary>
        /// <returns></returns>
        public bool ResumeAllTotalMax()
        {
            LogFile.WriteToLogFile("doing : resuming all", true);

            bool RetVal = false;
            bool JobFailed = false;
            UInt32 TmpPapers = 0;

            try
            {
                // if there is no print job, this will jump into the catch statement
                string prtJobName = "";
                UInt32 prtJobId = 0;

                // Get runs the query again on each call, so the jobs seen are those present at
                // this moment.
                prntJobCollection = searchPrintJobs.Get();
                foreach (ManagementObject oReturn in prntJobCollection)
                {
                    // A job that throws is logged and skipped; the jobs after it are still
                    // resumed, and the result is false.
                    try
                    {
                        prtJobName = oReturn.Properties["Name"].Value.ToString();
                        prtJobId = Convert.ToUInt32(oReturn.Properties["JobID"].Value);

                        if (PrintJobCollection.SearchIfTotalMax(prtJobName, prtJobId, out TmpPapers))
                        {
                            oReturn.InvokeMethod("Resume", null);
                            // Pages are added only after Resume returned without throwing.
                            PaperClass.AddPaperCount(TmpPapers);
                        }
                    }
                    catch (Exception err)
                    {
                        LogFile.WriteToLogFile("error : Pause/Resume total problem" + Environment.NewLine + err, false);
                        JobFailed = true;
                    }

                    // This is set for every job enumerated, matched or not. True therefore means
                    // at least one job was seen and none threw.
                    RetVal = true;      // well, there was a print job, i set it TRUE even if it is going to be resumed !
                }
            }
            catch (Exception err)
            {
                LogFile.WriteToLogFile("error : Pause/Resume total problem" + Environment.NewLine + err, false);
            }

            return RetVal && !JobFailed;
        }

        /// <summary>
        /// pauses or resumes all print totals 
        /// </summary>
        /// <param name="PrinterAct"></param>
        /// <returns></returns>
        public bool PauseResumeAllTotal(PrinterAction PrinterAct)
        {
            LogFile.WriteToLogFile("doing : pausing/resuming all print total job", true);

            bool RetVal = false;
            bool JobFailed = false;
            UInt32 TmpPapers = 0;

            try
            {
                // if there is no print job, this will jump into the catch statement
                string prtJobName = "";
                UInt32 prtJobId = 0;

                prntJobCollection = searchPrintJobs.Get();
                foreach (ManagementObject oReturn in prntJobCollection)
                {
                    // A job that throws is logged and skipped; the jobs after it are still
                    // paused or resumed, and the result is false.
                    try
                    {
                        prtJobName = oReturn.Properties["Name"].Value.ToString();
                        prtJobId = Convert.ToUInt32(oReturn.Properties["JobID"].Value);

                        if (PrintJobCollection.SearchIfTotal(prtJobName, prtJobId, out TmpPapers))
                        {
                            if (PrinterAct == PrinterAction.Pause)
                            {
                                LogFile.WriteToLogFile("doing : pausing print job", false);
                                oReturn.InvokeMethod("Pause", null);
                            }
                            else
                            {
                                LogFile.WriteToLogFile("doing : resuming print job", false);
                                oReturn.InvokeMethod("Resume", null);
                                // Pages are counted on resume only, so a pause followed by a resume
                                // counts them once.
                                PaperClass.AddPaperCount(TmpPapers);
                            }
                            // True only when at least one job passed SearchIfTotal and no job's Pause
                            // or Resume threw.
                            RetVal = true;      // well, there was a print job, i set it TRUE even if it is going to be resumed !
                        }
                    }
                    catch (Exception err)
                    {
                        LogFile.WriteToLogFile("error : Pause/Resume total problem" + Environment.NewLine + err, false);
                        JobFailed = true;
                    }
                }
            }
            catch (Exception err)
            {
                LogFile.WriteToLogFile("error : Pause/Resume total problem" + Environment.NewLine + err, false);
            }

            return RetVal && !JobFailed;
        }

        /// <summary>
        /// cancels all the total events
        /// </summary>
        /// <returns></returns>
        public bool CancelAllTotal()
        {
            LogFile.WriteToLogFile("doing : canceling all print jobs", false);

            bool RetVal = false;
            bool JobFailed = false;
            UInt32 TmpPapersSoFar = 0;

            try
            {
                // if there is no print job, this will jump into the catch statement
                string prtJobName = "";
                UInt32 prtJobId = 0;

                prntJobCollection = searchPrintJobs.Get();
                foreach (ManagementObject oReturn in prntJobCollection)
                {
                    // A job that throws is logged and skipped; the jobs after it are still
                    // cancelled, and the result is false.
                    try
                    {
                        prtJobName = oReturn.Properties["Name"].Value.ToString();
                        prtJobId = Convert.ToUInt32(oReturn.Properties["JobID"].Value);
                        TmpPapersSoFar = Convert.ToUInt32(oReturn.Properties["TotalPages"].Value);

                        if (PrintJobCollection.SearchIfTotal(prtJobName, prtJobId, out TmpPapersSoFar))
                        {
                            // The deletion count grows only after Delete returned without throwing.
                            oReturn.Delete();
                            PaperClass.NumOfDeleted += TmpPapersSoFar;
                            RetVal = true;  // well, there was a print job, i set it TRUE even if it is going to be resumed !
                        }
                    }
                    catch (Exception err)
                    {
                        LogFile.WriteToLogFile("error : Delete all total problem" + Environment.NewLine + err, false);
                        JobFailed = true;
                    }
                }
            }
            catch (Exception err)
            {
                LogFile.WriteToLogFile("error : Delete all total problem" + Environment.NewLine + err, false);
            }

            return RetVal && !JobFailed;
        }

        /// <summary>
        /// pauses or resumes the print job of that printer which has printJobID
        /// </summary>
        /// <param name="printerName"></param>
        /// <param name="printJobID"></param>
        /// <param name="PrinterAct"></param>
        /// <returns></returns>
        public bool PauseResumePrintJob(string printerName, UInt32 printJobID, PrinterAction PrinterAct)
        {
            LogFile.WriteToLogFile("doing : pausing/resuming print job", true);

            bool RetVal = false;

            try
            {
                // if there is no print job, this will jump into the catch statement
                string prtJobName = "";
                UInt32 prtJobId = 0;
                char[] Tokenizer = new char[1];
                Tokenizer[0] = Convert.ToChar(",");

                prntJobCollection = searchPrintJobs.Get();
                foreach (ManagementObject oReturn in prntJobCollection)
                {
                    prtJobName = oReturn.Properties["Name"].Value.ToString();
                    prtJobId = Convert.ToUInt32(oReturn.Properties["JobID"].Value);

                    // Only the part before the first comma is compared, and the JobID must match
                    // as well. A Name of "Printer1, 7" compares as "Printer1".
                    string tmpPrtName = prtJobName.Split(Tokenizer)[0];
                    string tmpPrinterName = printerName.Split(Tokenizer)[0];
                    if ((tmpPrtName == tmpPrinterName) && (prtJobId == printJobID))
                    {
                        if (PrinterAct == PrinterAction.Pause)
                        {
                            LogFile.WriteToLogFile("doing : pausing print job", true);
                            oReturn.InvokeMethod("Pause", null);
                        }
                        else
                        {
                            LogFile.WriteToLogFile("doing : resuming print job", false);
                            oReturn.InvokeMethod("Resume", null);
                        }

                        RetVal = true;      // well, there was a print job, i set it TRUE even if it is going to be resumed !
                        // Only the first matching job is acted on.
                        break;
                    }
                }
            }
            catch (Exception err)
            {
                LogFile.WriteToLogFile("error : Pause/Resume problem" + Environment.NewLine + err, false);
            }

            return RetVal;
        }

        /// <summary>
        /// Searches for the printJob and cancels it
        /// </summary>
        /// <param name="printerName"></param>
        /// <param name="printJobID"></param>
        public bool CancelPrintJob(string printerName, UInt32 printJobID)
        {
            LogFile.WriteToLogFile("doing : canceling print job", false);

            bool RetVal = false;
            UInt32 TmpPapersSoFar = 0;

            try
            {
                // if there is no print job, this will jump into the catch statement
                string prtJobName = "";
                UInt32 prtJobId = 0;
                char[] Tokenizer = new char[1];
                Tokenizer[0] = Convert.ToChar(",");

                prntJobCollection = searchPrintJobs.Get();
                foreach (ManagementObject oReturn in prntJobCollection)
                {
                    prtJobName = oReturn.Properties["Name"].Value.ToString();
                    prtJobId = Convert.ToUInt32(oReturn.Properties["JobID"].Value);
                    // TotalPages is read before matching. Convert.ToUInt32 turns a null value into
                    // 0, so a job without a page total adds 0 deleted pages.
                    TmpPapersSoFar = Convert.ToUInt32(oReturn.Properties["TotalPages"].Value);

                    string tmpPrtName = prtJobName.Split(Tokenizer)[0];
                    string tmpPrinterName = printerName.Split(Tokenizer)[0];
                    if ((tmpPrtName == tmpPrinterName) && (prtJobId == printJobID))
                    {
                        oReturn.Delete();
                        RetVal = true;
                        PaperClass.NumOfDeleted += TmpPapersSoFar;
                        break;
                    }
                }
            }
            catch (Exception err)
            {
                LogFile.WriteToLogFile("error : Delete problem" + Environment.NewLine + err, false);
            }

            return RetVal;
        }

        /// <summary>
        /// returns the current number of items in the queue
        /// </summary>
        /// <returns></returns>
        public int GetQueueLength()
        {
            return PrinterClassQueue.Count;
        }

        /// <summary>
        /// returns TRUE if the queue contains no element
        /// </summary>
        /// <returns></returns>
        public bool IsQueueEmpty()
        {
            if (PrinterClassQueue.Count == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// releases the shown event/item and retreives the next item from the queue, if there is one
        /// </summary>
        public void ReleaseQueue()
        {
            QueueState = QueueStateType.Ready;
            // Clearing the code and name lets the next event with the same code and printer be
            // queued again.
            CurrentEventCode = NoEventCode; // none busy state
            CurrentPrinterName = "";
            if (PrinterClassQueue.Count > 0)
            {
                // Only called when an item is waiting, so RetreiveFromQueue never dequeues from an
                // empty queue here.
                this.RetreiveFromQueue();
            }
        }

        /// <summary>
        /// retreives the current PrinterClass on the queue
        /// </summary>
        /// <returns></returns>
        public PrinterClass RetreiveCurrentClass()
        {
            return CurrentPrinterClass;
        }

        #endregion

        #region Private Methods

        private void ShowPrintErrorForm()
        {
            Form PrintErrorFormObj = new PrintErrorForm();
            PrintErrorFormObj.ShowDialog();
        }

        private void ShowPaperCountMaxForm()
        {
            Form PaperCountMaxFormObj = new PaperCountMaxForm();
            PaperCountMaxFormObj.ShowDialog();
        }

        private void ShowPaperCountTotalForm()
        {
            Form PaperCountTotalFormObj = new PaperCountTotalForm();
            PaperCountTotalFormObj.ShowDialog();
        }

        /// <summary>
        /// checks to see if the new eventcode is the same as the one being shown, or
        /// if new eventcode is the same as one on the queue
        /// </summary>
        /// <param name="PrinterClass"></param>
        /// <returns></returns>
        public bool SearchQueueForEventCode(PrinterClass PrinterClass)
        {
            // Control for the consecutive events, if 2 or more of them puts 1 job to the queue
            if( (PrinterClass.PrinterEventCode == CurrentEventCode) && 
                (PrinterClass.PrinterName == CurrentPrinterName)
              )
                    return true;

            // A duplicate means the same event code and the same printer name, either in a queued
            // item or in the item being shown.
            if (PrinterClassQueue.Count != 0)
                foreach (PrinterClass TmpPrinterClass in PrinterClassQueue)
                {
                    if ( (TmpPrinterClass.PrinterEventCode == PrinterClass.PrinterEventCode) &&
                         (TmpPrinterClass.PrinterName == PrinterClass.PrinterName)
                       )
                        return true;
                }

            return false;
        }

        /// <summary>
        /// takes in a printerclass and a newnumofpaperssofar of a print job. searches the
        /// queue for a similar print job which has a total count of papers, and then replaces
        /// the new value for the numofpapers property of that found print job
        /// </summary>
        /// <param name="PrinterClass"></param>
        /// <param name="NewNumOfPapersPrintedSoFar"></param>
        /// <returns></returns>
        public bool SearchQueueForPaperTotalEvent(PrinterClass PrinterClass, Int32 NewNumOfPapersPrintedSoFar)
        {
            PaperCountTotalClass TmpPaperCountTotalClass = null;

            if (PrinterClassQueue.Count != 0)
                foreach (PrinterClass TmpPrinterClass in PrinterClassQueue)
                {
                    // The first queued total event is updated, whatever its printer, and the
                    // search stops there.
                    if (TmpPrinterClass.GetEventType() == PrinterEventType.PaperCountTotalEvent)
                    {
                        TmpPaperCountTotalClass = (PaperCountTotalClass)TmpPrinterClass;
                        TmpPaperCountTotalClass.NumOfPapers = NewNumOfPapersPrintedSoFar;
                        return true;
                    }
                }
            return false;
        }

        #endregion

        #region Properties

        string CurrentPrinterName = "";
        LogFileClass LogFile;

        #endregion
    }
}
