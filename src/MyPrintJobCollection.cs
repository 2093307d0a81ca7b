/*
 * Keeps one shared list of print jobs, each identified by job ID together with printer name, and
 * decides what each newly arrived job means for the paper count. HandleArrivedPrintJob ignores a
 * job already held, marks the new one New with its arrival tick, and stores it through
 * ReplacePrintJobInPrintJobCollection, which then passes every New job to HandleNewPrintJob. That
 * method either adds the pages to PaperClass and marks the job Disposed, or marks it CountTotal,
 * CountMax or Error and queues a matching item on the shared print queue. Other callers look these
 * held jobs up and later mark them Disposed, and each arrival prunes old Disposed jobs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static PrintingMonitor.PrintMonitor;

namespace PrintingMonitor
{
    /// <summary>
    /// Reached only through Instance(), so every caller works on the same job list, log file and
    /// print queue.
    /// </summary>
    class MyPrintJobCollection
    {
        /// <summary>
        /// Flags tested against a job's StatusMask in HandleNewPrintJob; only UnknownMask is
        /// compared by equality, since a mask of 0 has no bits to test.
        /// </summary>
        const uint UnknownMask = 0;
        const uint PrintingMask = 16;
        const uint SpoolingMask = 8;
        const uint ErrorMask = 2;
        const uint OfflineMask = 32;
        const uint PaperOutMask = 64;
        const uint BlockedDevQMask = 512;
        /// <summary>
        /// Age in milliseconds of Environment.TickCount after which a Disposed job is pruned,
        /// measured from the job's arrival tick.
        /// </summary>
        const int TickCountDelta = 120000;

        private LogFileClass LogFile;
        /// <summary>
        /// A job is found by its JobID and Name together, so the same JobID on two printers gives
        /// two separate entries.
        /// </summary>
        private List<MyPrintJob> MyPrintJobList;
        private PrintQueueClass PrintQueue;
        private static MyPrintJobCollection _instance = null;


        /// <summary>
        /// Protected, so creation goes through Instance(); it fetches the log file and print queue
        /// singletons once and keeps them.
        /// </summary>
        protected MyPrintJobCollection()
        {
            MyPrintJobList = new List<MyPrintJob>();
            LogFile = LogFileClass.Instance();
            PrintQueue = PrintQueueClass.Instance();
        }

        /// <summary>
        /// Creates the collection on first call and hands back that same object afterwards.
        /// </summary>
        public static MyPrintJobCollection Instance()
        {
            if (_instance == null)
                _instance = new MyPrintJobCollection();

            return _instance;
        }

        public void ResetMyPrintJobCollection()
        {
            MyPrintJobList.Clear();
        }


        /// <summary>
        /// Releases every job waiting on a total, max or error event; returns true if at least one
        /// job changed, and false for an empty list. MyTickCounter is left as set on arrival, so
        /// these jobs can be pruned at the next arrival.
        /// </summary>
        public bool SetAllTotalMaxErrorToDisposed()
        {
            bool FoundItemToDispose = false;
            try
            {
                foreach (MyPrintJob PrintJob in MyPrintJobList)
                    if (PrintJob.PrintJobStage == PrintJobStage.CountTotal ||PrintJob.PrintJobStage == PrintJobStage.CountMax
                        || PrintJob.PrintJobStage == PrintJobStage.Error)
                    {
                        PrintJob.PrintJobStage = PrintJobStage.Disposed;
                        LogFile.WriteToLogFile("doing : printJob disposed");
                        FoundItemToDispose = true;
                    }
             }
            catch (Exception Err)
            { LogFile.WriteToLogFile("error : cant dispose PrintJob" + Environment.NewLine + Err);}
            return FoundItemToDispose;
        }


        /// <summary>
        /// Same as SetAllTotalMaxErrorToDisposed but releases only CountTotal jobs, leaving
        /// CountMax and Error jobs held.
        /// </summary>
        public bool SetAllTotalToDisposed()
        {
            bool FoundItemToDispose = false;
            try
            {
                foreach (MyPrintJob PrintJob in MyPrintJobList)
                    if (PrintJob.PrintJobStage == PrintJobStage.CountTotal)
                    {
                        PrintJob.PrintJobStage = PrintJobStage.Disposed;
                        LogFile.WriteToLogFile("doing : printJob disposed");
                        FoundItemToDispose = true;
                    }
            }
            catch (Exception Err)
            { LogFile.WriteToLogFile("error : cant dispose PrintJob" + Environment.NewLine + Err); }
            return FoundItemToDispose;
        }


        /// <summary>
        /// Matches PrinterEventCode as the job ID and PrinterName as the job name. Every match is
        /// marked Disposed, but the result is true only when exactly one job matched.
        /// </summary>
        public bool SetJobIDToDisposed(PrinterClass SetDisposed)
        {
            int NumberOfIDs = 0;
            bool FoundItemToDispose = false;
            try
            {
                foreach (MyPrintJob PrintJob in MyPrintJobList)
                {
                    if (PrintJob.JobID == SetDisposed.PrinterEventCode & PrintJob.Name == SetDisposed.PrinterName)
                    {
                        NumberOfIDs++;
                        PrintJob.PrintJobStage = PrintJobStage.Disposed;
                        LogFile.WriteToLogFile("doing : printJob disposed");
                        FoundItemToDispose = true;
                    }
                        // Once a second match has been counted this clears the flag, and it clears
                        // it again after any later match, so duplicates end as false.
                        if (NumberOfIDs > 1)
                        { LogFile.WriteToLogFile("error : found more than one same JobID to dispose");
                          FoundItemToDispose = false;
                        }
                }
            }
            catch (Exception Err)
            { LogFile.WriteToLogFile("error : cant dispose PrintJob" + Environment.NewLine + Err); }
            return FoundItemToDispose;
        }


        /// <summary>
        /// Returns the last job matching the ID and printer name, or null when none matches;
        /// duplicates are logged but still yield that last match.
        /// </summary>
        public MyPrintJob SearchJobIDInPrintJobCollection(PrinterClass SearchJobID)
        {
            int NumberOfIDs = 0;
            MyPrintJob MyPrintJobFound=null;
            foreach (MyPrintJob PrintJob in MyPrintJobList)
            {
                if ((PrintJob.JobID == SearchJobID.PrinterEventCode) & (PrintJob.Name == SearchJobID.PrinterName))
                {
                    NumberOfIDs++;
                    MyPrintJobFound = PrintJob;
                }
            }
                if (NumberOfIDs > 1)
                    { LogFile.WriteToLogFile("error : found more than one same JobID"); }
                return MyPrintJobFound;
        }


        /// <summary>
        /// Removes any held job with the same JobID and Name, appends the given job at the end of
        /// the list, then handles all jobs still in the New stage.
        /// </summary>
        public void ReplacePrintJobInPrintJobCollection(MyPrintJob MyPrintJobReplace)
        {
            uint JobID = 0;
            int NumberOfIDs = 0;
            try
            {
                JobID = MyPrintJobReplace.JobID;
            }
            catch (Exception Err)
            { LogFile.WriteToLogFile("error : MyPrintJobReplace was null" + Environment.NewLine + Err); }

            // Iterates a copy so that removing from MyPrintJobList inside the loop does not break
            // the enumeration.
            foreach (MyPrintJob PrintJob in MyPrintJobList.ToList())
            {
                if (PrintJob.JobID == JobID && PrintJob.Name == MyPrintJobReplace.Name)
                {
                    NumberOfIDs++;
                    if (MyPrintJobList.Remove(PrintJob) == false)
                    { LogFile.WriteToLogFile("error : can't replace PrintJob even after it was found"); }
                }
            }
                // Added even when no earlier entry matched, so this also serves as a plain insert.
                MyPrintJobList.Add(MyPrintJobReplace);

                if (NumberOfIDs > 1)
                {LogFile.WriteToLogFile("error : found more than one same JobID"); }

            // Runs for every New job in the list, not just the one added here.
            SearchNewPrintJob();
        }


        /// <summary>
        /// Entry point for a fresh job: a job whose JobID and Name are already held is logged and
        /// dropped without any change to the list.
        /// </summary>
        public void HandleArrivedPrintJob(MyPrintJob MyPrintJobHandle)
        {
            uint JobID = MyPrintJobHandle.JobID;
            foreach (MyPrintJob oldMyPrintJobHandle in MyPrintJobList)
                if (oldMyPrintJobHandle.JobID == JobID && oldMyPrintJobHandle.Name == MyPrintJobHandle.Name )
                { LogFile.WriteToLogFile("error : same PrintJob was triggered again"); return; }

            // The tick set here is the age later used to prune the job once it is Disposed.
            MyPrintJobHandle.PrintJobStage = PrintJobStage.New;
            MyPrintJobHandle.MyTickCounter = Environment.TickCount;
            ReplacePrintJobInPrintJobCollection(MyPrintJobHandle);

            //clear stuck Disposed jobs
            int ActualTickCounter = Environment.TickCount;
            // Walks backwards so removing entry i-1 does not shift the entries still to be
            // visited. Example: a Disposed job that arrived at tick 1,000,000 is removed when the
            // current tick is 1,130,000, since 130,000 exceeds 120,000; a negative difference also
            // removes it.
            for (int i = MyPrintJobList.Count; i > 0; i--)
            {
                try
                {
                    if (MyPrintJobList[(i - 1)].PrintJobStage == PrintJobStage.Disposed)
                        if ((ActualTickCounter - MyPrintJobList[(i - 1)].MyTickCounter) > TickCountDelta
                            || ActualTickCounter - MyPrintJobList[(i - 1)].MyTickCounter < 0)
                        {
                            MyPrintJobList.Remove(MyPrintJobList[(i - 1)]);
                            LogFile.WriteToLogFile("doing : printJob cleared");
                        }
                }
                catch (Exception Err)
                { LogFile.WriteToLogFile("error : cant clear PrintJob" + Environment.NewLine + Err); }
            }

        }


        /// <summary>
        /// Looks for the first job with this printer name and ID in CountTotal or CountMax and
        /// reports its TotalPages; GetTotalPages stays 0 when false is returned.
        /// </summary>
        public bool SearchIfTotalMax(string TotalPrinterName, uint TotalJobID, out uint GetTotalPages)
        {
         GetTotalPages = 0;
            foreach (MyPrintJob PrintJob in MyPrintJobList)
            {
                if (PrintJob.Name == TotalPrinterName && PrintJob.JobID == TotalJobID)
                {
                    if (PrintJob.PrintJobStage == PrintJobStage.CountTotal || PrintJob.PrintJobStage == PrintJobStage.CountMax)
                    {
                        GetTotalPages = PrintJob.TotalPages;
                        return true;
                    }
                }

            }
            return false;
        }

        /// <summary>
        /// Like SearchIfTotalMax but accepts only the CountTotal stage.
        /// </summary>
        public bool SearchIfTotal(string TotalPrinterName, uint TotalJobID, out uint GetTotalPages)
        {
            GetTotalPages = 0;
            foreach (MyPrintJob PrintJob in MyPrintJobList)
            {
                if (PrintJob.Name == TotalPrinterName && PrintJob.JobID == TotalJobID &&
                    PrintJob.PrintJobStage == PrintJobStage.CountTotal)
                {
                    GetTotalPages = PrintJob.TotalPages;
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// HandleNewPrintJob only changes stages and the paper count, never the list itself, so
        /// this foreach is not disturbed.
        /// </summary>
        public void SearchNewPrintJob()
        {
            foreach (MyPrintJob PrintJob in MyPrintJobList)
            {
                if (PrintJob.PrintJobStage == PrintJobStage.New)
                {
                    HandleNewPrintJob(PrintJob);
                }
            }
        }

        /// <summary>
        /// Moves the job out of New first so a later SearchNewPrintJob does not handle it again.
        /// </summary>
        public void HandleNewPrintJob(MyPrintJob NewPrintJob)
        {
            uint PrintAmount = 0;
            NewPrintJob.PrintJobStage = PrintJobStage.Handled;

            // Jobs that are printing, spooling or have no status bits are counted; any other mask
            // goes to the error branch.
            if ((NewPrintJob.StatusMask & PrintingMask) == PrintingMask || (NewPrintJob.StatusMask & SpoolingMask) == SpoolingMask || NewPrintJob.StatusMask == UnknownMask)
                //normal print use
            {

                // Pages already counted plus this job. Example: 98 counted and 5 pages gives 103,
                // which exceeds a TotalNumOfPapers of 100 and raises a total event; at exactly 100
                // the job is counted instead.
                PrintAmount = NewPrintJob.TotalPages + PaperClass.PaperCount;

                //01- check totall
                if (ConfigClass.AllowPaperCount && ConfigClass.ApplicationActive && PrintAmount > ConfigClass.TotalNumOfPapers)
                    //if number of pages needed to end total is reached then  create new PaperCountTotalClass
                {
                    // The job stays held in CountTotal, uncounted, until released through
                    // SetAllTotalToDisposed, SetAllTotalMaxErrorToDisposed or SetJobIDToDisposed.
                    NewPrintJob.PrintJobStage = PrintJobStage.CountTotal;
                    LogFile.WriteToLogFile("doing : printJob count total event");
                    PaperCountTotalClass PaperCountTotal = new PaperCountTotalClass(
                        NewPrintJob.Name, NewPrintJob.JobID, (int)NewPrintJob.TotalPages, NewPrintJob.Document);
                    PrintQueue.AddToQueue(PaperCountTotal);
                }
                //if we didn't reached end total then carry on with following tests
                //02- max
                else if (PrintAmount > ConfigClass.MaxNumOfPapers && ConfigClass.ApplicationActive)
                //if number of pages to print exist max then we need to stop printing so create a PaperCountMaxClass
                {
                    // Checked only when the total test failed, so a job above both limits raises
                    // only the total event.
                    NewPrintJob.PrintJobStage = PrintJobStage.CountMax;
                    LogFile.WriteToLogFile("doing : printJob count max event");
                    PaperCountMaxClass PaperCountMax = new PaperCountMaxClass(
                        NewPrintJob.Name, NewPrintJob.JobID, (int)NewPrintJob.TotalPages, NewPrintJob.Document);
                    PrintQueue.AddToQueue(PaperCountMax);
                }
                //if we didn't get to totall or max then COUNT number of pages
                //03- count
                else
                {
                    // Only TotalPages is added, because PaperCount already holds the rest of
                    // PrintAmount.
                    PaperClass.AddPaperCount(NewPrintJob.TotalPages);
                    NewPrintJob.PrintJobStage = PrintJobStage.Disposed;
                    LogFile.WriteToLogFile("doing : printJob disposed");
                }
            }
            //if error accoured then see whats that error is and probably deactivate the counter
            else
            {
                //04- error
                if (ConfigClass.ShowErrorMessages && ConfigClass.ApplicationActive)
                {
                    // An error event needs error messages enabled, the application active and at
                    // least one of these four bits; otherwise the job falls through and is marked
                    // Disposed.
                    if ((NewPrintJob.StatusMask & ErrorMask) == ErrorMask || (NewPrintJob.StatusMask & OfflineMask) == OfflineMask
                        || (NewPrintJob.StatusMask & PaperOutMask) == PaperOutMask || (NewPrintJob.StatusMask & BlockedDevQMask) == BlockedDevQMask)
                    {
                        // Builds a readable list of every error bit present, for example
                        // Genaral;PaperOut; when both of those bits are set.
                        string StatusMask = "";
                        if ((NewPrintJob.StatusMask & ErrorMask) == ErrorMask)
                        { StatusMask = StatusMask + "Genaral;"; }
                        if ((NewPrintJob.StatusMask & OfflineMask) == OfflineMask)
                        { StatusMask = StatusMask + "OffLine;"; }
                        if ((NewPrintJob.StatusMask & PaperOutMask) == PaperOutMask)
                        { StatusMask = StatusMask + "PaperOut;"; }
                        if ((NewPrintJob.StatusMask & BlockedDevQMask) == BlockedDevQMask)
                        { StatusMask = StatusMask + "Blocked."; }
                        if (StatusMask == "") { StatusMask = "Unknown."; }
                        NewPrintJob.PrintJobStage = PrintJobStage.Error;
                        LogFile.WriteToLogFile("doing : printJob error event");
                        PrintErrorClass PrintStatusMaskError = new PrintErrorClass(
                        NewPrintJob.Name, NewPrintJob.JobID, StatusMask);
                        PrintQueue.AddToQueue(PrintStatusMaskError);
                        // Returns so the job stays held in the Error stage instead of falling
                        // through to the Disposed stage below.
                        return;
                    }
                }
                PaperClass.AddPaperCount(PrintAmount);
                NewPrintJob.PrintJobStage = PrintJobStage.Disposed;
                LogFile.WriteToLogFile("doing : printJob disposed");
            }
        }
    }
}
