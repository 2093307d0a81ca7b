/*
 * Shows the alert for when the total paper limit is reached, while the affected print jobs stay
 * paused. On load it takes the current event object from the shared PrintQueueClass singleton and
 * fills in the printer, the document and the running paper count. Closing the form by any route
 * other than Cancel resumes every paused total job, marks those events disposed and releases the
 * queue. Cancel does the same clean-up but cancels the jobs instead, and sets DeleteCommand so
 * that the close does not also resume them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Management;

namespace PrintingMonitor
{
	public class PaperCountTotalForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button PaperCountTotalResume;
		private System.Windows.Forms.Button PaperCountTotalCancel;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox DontShowPaperCount;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label SetTotalPrinterName;
		private System.Windows.Forms.Label SetTotalDocumentName;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button ConfigReset;
		private System.Windows.Forms.Label NumOfPapersPrinted;
		/// <summary>
		/// Shared singletons, fetched in Load; every handler below relies on them being set there.
		/// </summary>
		private PrintQueueClass PublicQueueClass;
		private LogFileClass LogFile;
		/// <summary>
		/// Set only by Cancel; tells OnFormClosed that the jobs were already cancelled and the
		/// queue released.
		/// </summary>
		private bool DeleteCommand;
		private MyPrintJobCollection PrintJobCollection;
		private PaperCountTotalClass DisplayClass;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components=null;
		public PaperCountTotalForm()
		{
			InitializeComponent();
		}
		private void PaperCountTotalForm_Load(object sender, System.EventArgs e)
		{
			char[] splitter = { Convert.ToChar(",")};
			DeleteCommand=false;
			DisplayClass=null;
			PublicQueueClass=PrintQueueClass.Instance();
			LogFile = LogFileClass.Instance();			
			PrintJobCollection = MyPrintJobCollection.Instance();	
			try
			{
				// The cast throws if the queue's current object is a different event type; that
				// case is logged and the form closes.
				DisplayClass=(PaperCountTotalClass)PublicQueueClass.RetreiveCurrentClass();
			}
			catch(Exception er)
			{
				LogFile.WriteToLogFile("error : Paper count total received the wrong event" + Environment.NewLine + er ,false);
				this.Close();
				return;
			}
			if (DisplayClass==null)
			{
				LogFile.WriteToLogFile("error : Paper count total received a null event" , false);
				this.Close();
				return;
			}
			SetTotalDocumentName.Text=DisplayClass.DocumentName;
			// Keeps only the text before the first comma, e.g. "A,B" becomes "A"; a name without a
			// comma is shown whole.
			SetTotalPrinterName.Text=DisplayClass.PrinterName.Split(splitter)[0];
			// Reads the program-wide paper counter, not a value carried by DisplayClass.
			NumOfPapersPrinted.Text = PaperClass.PaperCount.ToString();
			// The form sits 100 px in from the bottom-right of the primary screen; e.g.
			// 1920x1080 with a 320x320 form gives (1500, 660). It falls back to (10,10) when
			// the screen is too small.
			int h = Screen.PrimaryScreen.Bounds.Height;
			int w = Screen.PrimaryScreen.Bounds.Width - (this.Width+100);
			h = h - (this.Height+100);
			if(w>0 && h>0)
			{
				this.Location = new System.Drawing.Point(w,h);
			}
			else
			{
				this.Location = new System.Drawing.Point(10,10);
			}
			this.MaximizeBox = false;
			this.MinimizeBox=false ;		
			this.PaperCountTotalResume.Focus() ;
			// Keeps the alert above other windows, since printing stays paused until the user
			// answers.
			this.TopMost = true ;
		}
		protected override void OnFormClosed(FormClosedEventArgs e) 
		{             
			// Applies whichever button closed the form, Cancel included.
			if (DontShowPaperCount.Checked)
			{
				ConfigClass.AllowPaperCount=false;
			}
			// Covers the Resume button and the title-bar close alike; after Cancel this block is
			// skipped so cancelled jobs are not resumed.
			if (!DeleteCommand)
			{
				this.Hide();
				if(!PublicQueueClass.PauseResumeAllTotal(PrinterAction.Resume))
				{
					LogFile.WriteToLogFile("error : couldnt resume JobID from paper count total" ,false);
				}
				if (!PrintJobCollection.SetAllTotalToDisposed())
				{
					LogFile.WriteToLogFile("error : couldnt dispose Paper count events from paper count total" ,false);
				}
				// Runs even when resume or dispose failed, so the queue is never left held by this
				// form.
				PublicQueueClass.ReleaseQueue();
			}
			base.OnFormClosed(e);
		}
		private void PaperCountTotalResume_Click(object sender, System.EventArgs e)
		{
			LogFile.WriteToLogFile("click : paper count total,resume",true);
			this.Close();
		}

		private void PaperCountTotalCancel_Click(object sender, System.EventArgs e)
		{
			LogFile.WriteToLogFile("click : paper count total,cancel",true);
			this.Hide();
			// Must be set before Close below, because Close runs OnFormClosed, which would
			// otherwise resume the jobs.
			DeleteCommand=true;
			if (!PublicQueueClass.CancelAllTotal()) 
			{
				LogFile.WriteToLogFile("error : couldnt cancel specified JobID from paper count total" ,false);
			}
			if (!PrintJobCollection.SetAllTotalToDisposed())
			{
				LogFile.WriteToLogFile("error : couldnt dispose Paper count events from paper count total" ,false);
			}
			// The queue is released here because OnFormClosed will skip its own release.
			PublicQueueClass.ReleaseQueue();
			this.Close();
		}

		private void ConfigReset_Click(object sender, System.EventArgs e)
		{
			LogFile.WriteToLogFile("click : paper count total,reset",true);
			// Resets the shared counter and refreshes the label; the form stays open and printing
			// stays paused.
			PaperClass.ResetPaperCount();
			NumOfPapersPrinted.Text = PaperClass.PaperCount.ToString();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaperCountTotalForm));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.PaperCountTotalResume = new System.Windows.Forms.Button();
			this.PaperCountTotalCancel = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.DontShowPaperCount = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.SetTotalPrinterName = new System.Windows.Forms.Label();
			this.SetTotalDocumentName = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.ConfigReset = new System.Windows.Forms.Button();
			this.NumOfPapersPrinted = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.Location = new System.Drawing.Point(36, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(227, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "You have reached the Maximum";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.label2.ForeColor = System.Drawing.Color.Red;
			this.label2.Location = new System.Drawing.Point(12, 51);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(282, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "number of papers that you allow to print.";
			// 
			// PaperCountTotalResume
			// 
			this.PaperCountTotalResume.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.PaperCountTotalResume.Location = new System.Drawing.Point(15, 241);
			this.PaperCountTotalResume.Name = "PaperCountTotalResume";
			this.PaperCountTotalResume.Size = new System.Drawing.Size(70, 36);
			this.PaperCountTotalResume.TabIndex = 2;
			this.PaperCountTotalResume.Text = "Resume Print";
			this.PaperCountTotalResume.UseVisualStyleBackColor = false;
			this.PaperCountTotalResume.Click += new System.EventHandler(this.PaperCountTotalResume_Click);
			// 
			// PaperCountTotalCancel
			// 
			this.PaperCountTotalCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.PaperCountTotalCancel.Location = new System.Drawing.Point(224, 241);
			this.PaperCountTotalCancel.Name = "PaperCountTotalCancel";
			this.PaperCountTotalCancel.Size = new System.Drawing.Size(70, 36);
			this.PaperCountTotalCancel.TabIndex = 3;
			this.PaperCountTotalCancel.Text = "Cancel Print";
			this.PaperCountTotalCancel.UseVisualStyleBackColor = false;
			this.PaperCountTotalCancel.Click += new System.EventHandler(this.PaperCountTotalCancel_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 99);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(43, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Printer :";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 122);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(62, 13);
			this.label4.TabIndex = 5;
			this.label4.Text = "Document :";
			// 
			// DontShowPaperCount
			// 
			this.DontShowPaperCount.AutoSize = true;
			this.DontShowPaperCount.Location = new System.Drawing.Point(15, 175);
			this.DontShowPaperCount.Name = "DontShowPaperCount";
			this.DontShowPaperCount.Size = new System.Drawing.Size(196, 17);
			this.DontShowPaperCount.TabIndex = 12;
			this.DontShowPaperCount.Text = "Don\'t show messages like this again";
			this.DontShowPaperCount.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.label5.ForeColor = System.Drawing.Color.Green;
			this.label5.Location = new System.Drawing.Point(36, 206);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(225, 16);
			this.label5.TabIndex = 13;
			this.label5.Text = "Your Printing has been Paused.";
			// 
			// SetTotalPrinterName
			// 
			this.SetTotalPrinterName.AutoSize = true;
			this.SetTotalPrinterName.Location = new System.Drawing.Point(61, 99);
			this.SetTotalPrinterName.Name = "SetTotalPrinterName";
			this.SetTotalPrinterName.Size = new System.Drawing.Size(13, 13);
			this.SetTotalPrinterName.TabIndex = 14;
			this.SetTotalPrinterName.Text = "1";
			// 
			// SetTotalDocumentName
			// 
			this.SetTotalDocumentName.AutoSize = true;
			this.SetTotalDocumentName.Location = new System.Drawing.Point(80, 122);
			this.SetTotalDocumentName.Name = "SetTotalDocumentName";
			this.SetTotalDocumentName.Size = new System.Drawing.Size(13, 13);
			this.SetTotalDocumentName.TabIndex = 15;
			this.SetTotalDocumentName.Text = "2";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 147);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(174, 13);
			this.label6.TabIndex = 16;
			this.label6.Text = "Number of papers printed so far is  :";
			// 
			// ConfigReset
			// 
			this.ConfigReset.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.ConfigReset.Location = new System.Drawing.Point(247, 142);
			this.ConfigReset.Name = "ConfigReset";
			this.ConfigReset.Size = new System.Drawing.Size(47, 23);
			this.ConfigReset.TabIndex = 17;
			this.ConfigReset.Text = "Reset";
			this.ConfigReset.UseVisualStyleBackColor = false;
			this.ConfigReset.Click += new System.EventHandler(this.ConfigReset_Click);
			// 
			// NumOfPapersPrinted
			// 
			this.NumOfPapersPrinted.AutoSize = true;
			this.NumOfPapersPrinted.Location = new System.Drawing.Point(192, 147);
			this.NumOfPapersPrinted.Name = "NumOfPapersPrinted";
			this.NumOfPapersPrinted.Size = new System.Drawing.Size(13, 13);
			this.NumOfPapersPrinted.TabIndex = 18;
			this.NumOfPapersPrinted.Text = "1";
			// 
			// PaperCountTotalForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.ClientSize = new System.Drawing.Size(312, 286);
			this.Controls.Add(this.NumOfPapersPrinted);
			this.Controls.Add(this.ConfigReset);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.SetTotalDocumentName);
			this.Controls.Add(this.SetTotalPrinterName);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.DontShowPaperCount);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.PaperCountTotalCancel);
			this.Controls.Add(this.PaperCountTotalResume);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PaperCountTotalForm";
			this.Text = "Printing Monitor Alert";
			this.Load += new System.EventHandler(this.PaperCountTotalForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
