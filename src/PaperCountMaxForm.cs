using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrintingMonitor
{
    /// <summary>
    /// Alert shown for a print job of more papers than MaxNumOfPapers. Any close except Cancel
    /// resumes the jobs waiting on a total or max event.
    /// </summary>
    public partial class PaperCountMaxForm : Form
    {
        public PaperCountMaxForm()
        {
            InitializeComponent();
        }

        private PrintQueueClass PublicQueueClass;
        private LogFileClass LogFile;
        private PaperCountMaxClass DisplayClass;
        private MyPrintJobCollection PrintJobCollection;
        /// <summary>
        /// Set only by Cancel, so OnFormClosed skips resuming, disposing and releasing, which
        /// Cancel has already done.
        /// </summary>
        private bool DeleteCommand;

        private void PaperCountMaxForm_Load(object sender, EventArgs e)
        {
            DisplayClass = null;
            DeleteCommand = false;

            Char[] Separator = new Char[1];
            Separator[0] = Convert.ToChar(",");
            PublicQueueClass = PrintQueueClass.Instance();
            LogFile = LogFileClass.Instance();
            try
            {
                DisplayClass = (PaperCountMaxClass)PublicQueueClass.RetreiveCurrentClass();
            }
            catch (Exception ee)
            {
                LogFile.WriteToLogFile("error : Paper count max received the wrong event" + Environment.NewLine + ee.ToString(), false);
            }
            if (DisplayClass == null)
            {
                LogFile.WriteToLogFile("error : paper count max received a null event", false);
                Close();
                return;
            }
            PrintJobCollection = MyPrintJobCollection.Instance();

            // Shows only the part of the printer name before the first comma.
            SetMaxPrinterName.Text = DisplayClass.PrinterName.Split(Separator)[0];
            SetMaxDocumentName.Text = DisplayClass.DocumentName;
            NumOfPapersInJob.Text = DisplayClass.NumOfPapers.ToString();
            // Near the bottom-right corner, as the other alerts.
            int w = Screen.PrimaryScreen.Bounds.Width - (this.Width + 100);
            int h = Screen.PrimaryScreen.Bounds.Height - (this.Height + 100);
            if ((w > 0) && (h > 0))
            {
                Location = new Point(w, h);
            }
            else
            {
                Location = new Point(10, 10);
            }
            PaperCountMaxResume.Focus();
            TopMost = true;
        }

        /// <summary>
        /// Runs on every close, including the Resume button and the title-bar close. The queue
        /// is released on each path.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (!DeleteCommand)
            {
                this.Hide();
                // PrintJobCollection is still null when Load closed early, so nothing is resumed.
                if (PrintJobCollection != null)
                {
                    if (!PublicQueueClass.ResumeAllTotalMax())
                    {
                        LogFile.WriteToLogFile("error : couldnt resume JobID from paper count max", false);
                    }
                    if (!PrintJobCollection.SetAllTotalMaxErrorToDisposed())
                    {
                        LogFile.WriteToLogFile("error : couldnt dispose Paper count events from paper count max", false);
                    }
                }
                PublicQueueClass.ReleaseQueue();
            }
            base.OnFormClosed(e);
        }

        private void PaperCountMaxResume_Click(object sender, EventArgs e)
        {
            LogFile.WriteToLogFile("click : paper count max,resume", true);
            Close();
        }

        private void PaperCountMaxCancel_Click(object sender, EventArgs e)
        {
            LogFile.WriteToLogFile("click : paper count max,cancel", true);
            this.Hide();
            // Must be set before Close, or OnFormClosed would resume the job being cancelled.
            DeleteCommand = true;
            if (!PublicQueueClass.CancelPrintJob(DisplayClass.PrinterName, DisplayClass.PrinterEventCode))
            {
                LogFile.WriteToLogFile("error : couldnt cancel specified JobID from paper count max", false);
            }
            if (!PrintJobCollection.SetJobIDToDisposed(DisplayClass))
            {
                LogFile.WriteToLogFile("error : couldnt dispose JobID from paper count max", false);
            }
            PublicQueueClass.ReleaseQueue();
            Close();
        }
    }
}
