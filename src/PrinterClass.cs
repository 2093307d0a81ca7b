/*
 * Holds the printer events that queue monitoring hands to the alert forms. PrinterClass carries
 * the printer name and event code. Each subclass adds its own data and overrides GetEventType, so
 * code holding a PrinterClass can tell which kind it has. The enums give the event kinds, queue
 * states, pause and resume actions, and the stages of a job.
 */
using System.Management;
using System.Drawing.Printing;
using System.Windows.Forms;


namespace PrintingMonitor
{
    /// <summary>
    /// When GetEventType is not overridden it returns UndeclaredEvent, so a plain PrinterClass
    /// counts as an undeclared event.
    /// </summary>
    internal class PrinterClass {

        private string m_PrinterName;
        private uint m_PrinterEventCode;
        /// <summary>
        /// The name may have text after a comma. PaperCountMaxForm shows only the part before the
        /// first comma, so "A,B" is shown as "A".
        /// </summary>
        public string PrinterName
        {
            get { return m_PrinterName; }
            set { m_PrinterName = value; }
        }
        /// <summary>
        /// PaperCountMaxForm passes this code with PrinterName to CancelPrintJob to name the job to
        /// cancel.
        /// </summary>
        public uint PrinterEventCode
        {
            get { return m_PrinterEventCode; }
            set { m_PrinterEventCode = value; }
        }

        public PrinterClass(string PrinterName, uint PrinterEventCode) {
            this.PrinterName = PrinterName;
            this.PrinterEventCode = PrinterEventCode;
        }
        public virtual PrinterEventType GetEventType() {
            return PrinterEventType.UndeclaredEvent;
        }
    }

    /// <summary>
    /// Event for the total-paper limit. As the constructor parameter shows, its count is the number
    /// of papers printed so far, not the size of one job.
    /// </summary>
    internal class PaperCountTotalClass: PrinterClass
    {

        private int m_NumOfPapers;
        private string m_DocumentName;
        public PaperCountTotalClass(string PrinterName, uint PrinterEventCode, int NumOfPapersPrintedSoFar, string DocumentName) : base(PrinterName, PrinterEventCode) {
            NumOfPapers = NumOfPapersPrintedSoFar;
            this.DocumentName = DocumentName;
        }
        public int NumOfPapers
        {
            get { return m_NumOfPapers; }
            set { m_NumOfPapers = value; }
        }
        
        public string DocumentName
        {
            get { return m_DocumentName; }
            set { m_DocumentName = value; }
        }

        public override PrinterEventType GetEventType() {
            return PrinterEventType.PaperCountTotalEvent;
        }
    }

    /// <summary>
    /// PaperCountMaxForm casts the current queue event to this type. If another subclass is there,
    /// the cast throws, and the form logs the error and closes without resuming anything.
    /// </summary>
    internal class PaperCountMaxClass: PrinterClass
    {
        /// <summary>
        /// Pages of the job that passed MaxNumOfPapers.
        /// </summary>
        private int m_NumOfPapers;
        private string m_DocumentName;
        public PaperCountMaxClass(string PrinterName, uint PrinterEventCode, int NumOfPapers, string DocumentName) : base(PrinterName, PrinterEventCode) {
            this.NumOfPapers = NumOfPapers;
            this.DocumentName = DocumentName;
        }
        public int NumOfPapers
        {
            get { return m_NumOfPapers; }
            set { m_NumOfPapers = value; }
        }

        public string DocumentName
        {
            get { return m_DocumentName; }
            set { m_DocumentName = value; }
        }

        public override PrinterEventType GetEventType() {
            return PrinterEventType.PaperCountMaxEvent;
        }
    }

    /// <summary>
    /// Event for printer errors. It carries error text instead of a paper count.
    /// </summary>
    internal class PrintErrorClass: PrinterClass
    {
        /// <summary>
        /// The error bits of the job's status mask as text, for example "Genaral;OffLine;".
        /// </summary>
        private string m_PrintErrorMessage;
        public PrintErrorClass(string PrinterName, uint PrinterEventCode, string PrintErrorMessage) : base(PrinterName, PrinterEventCode) {
            this.PrintErrorMessage = PrintErrorMessage;
        }
        public string PrintErrorMessage
        {
            get { return m_PrintErrorMessage; }
            set { m_PrintErrorMessage = value; }
        }

        public override PrinterEventType GetEventType() {
            return PrinterEventType.ErrorEvent;
        }
    }

    /// <summary>
    /// UndeclaredEvent is listed first, so it has the value 0, the default of an unset field of
    /// this type.
    /// </summary>
    internal enum PrinterEventType { UndeclaredEvent, PaperCountTotalEvent, PaperCountMaxEvent, ErrorEvent }

    internal enum QueueStateType { Ready, Busy }

    internal enum PrinterAction { Pause, Resume }

    /// <summary>
    /// Only holds the nested PrintJobStage enum. Its first member, Null, has the value 0, so a job
    /// stage that was never assigned reads as Null.
    /// </summary>
    internal class PrintMonitor
    {
        /// <summary>
        /// Processing stage of a MyPrintJob, from its arrival to its clean-up.
        /// </summary>
        internal enum PrintJobStage { Null, New, Handled, CountTotal, CountMax, Error, Disposed }
    }
}
