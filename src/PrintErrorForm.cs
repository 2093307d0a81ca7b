/*
 * Shows a top-most alert for one printer error event taken from the shared PrintQueueClass, with
 * the printer name and error message, near the bottom-right of the primary screen. Closing the
 * form runs OnFormClosed, whether by OK, by the window, or because no usable event was found.
 * OnFormClosed can turn off further error messages, marks the job as disposed in
 * MyPrintJobCollection, and releases the queue.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrintingMonitor
{
    public partial class PrintErrorForm : Form
    {
        public PrintErrorForm()
        {
            InitializeComponent();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
        }
        private PrintQueueClass PublicQueueClass;
        private LogFileClass LogFile;
        private PrintErrorClass DisplayClass;
        private MyPrintJobCollection PrintJobCollection;

        private void PrintErrorForm_Load(object sender, EventArgs e)
        {
            DisplayClass=null;

            Char[] Separator = new Char[1];
            Separator[0] = Convert.ToChar(",");
            PublicQueueClass = PrintQueueClass.Instance();
            LogFile = LogFileClass.Instance();
            try
            {
                // The queue returns a general object; any other event type makes the cast throw,
                // which leaves DisplayClass null so the check below ends loading.
                DisplayClass = (PrintErrorClass)PublicQueueClass.RetreiveCurrentClass();
            }
            catch (Exception ee)
            {
                LogFile.WriteToLogFile("error : Printer error received the wrong event" + Environment.NewLine + ee.ToString(), false);
                Close();
            }
            if (DisplayClass == null)
            {
                LogFile.WriteToLogFile("error : printer error received a null event", false);
                Close();
                return;
            }
            // Assigned only after a valid event, so when loading closes early OnFormClosed skips
            // job disposal but still releases the queue.
            PrintJobCollection = MyPrintJobCollection.Instance();

            // Keeps only the text before the first comma of the printer name.
            SetErrorPrinterName.Text = DisplayClass.PrinterName.Split(Separator)[0];
            SetErrorErrorMessage.Text = DisplayClass.PrintErrorMessage;
            int h;
            int w;
            h = Screen.PrimaryScreen.Bounds.Height;
            w = Screen.PrimaryScreen.Bounds.Width;
            // Places the form 100 pixels in from the bottom-right corner; for example, a 1920x1080
            // screen and a 320x320 form give (1500, 660).
            w = w - (this.Width + 100);
            h = h - (this.Height + 100);
            if ((w > 0) && (h > 0))
            {
                Location = new Point(w, h);
            }
            else
            {
                Location = new Point(10, 10);
            }
            MaximizeBox = false;
            MinimizeBox = false;
            PrintErrorOK.Focus();
            TopMost = true;
        }
	protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Changes ConfigClass.ShowErrorMessages in memory only.
            if (DontShowPrintingError.Checked)
            {
                ConfigClass.ShowErrorMessages = false;
            }
            if (PrintJobCollection != null && !PrintJobCollection.SetJobIDToDisposed(DisplayClass))
            {
                LogFile.WriteToLogFile("error : couldnt dispose JobID from print error", false);
            }
            PublicQueueClass.ReleaseQueue();
            base.OnFormClosed(e);
        }
        private void PrintErrorOK_Click(object sender, EventArgs e)
        {
            LogFile.WriteToLogFile("click : print error,ok", true);
            Close();
        }
    }
}
