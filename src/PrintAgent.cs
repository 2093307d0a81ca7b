/*
 * Holds two singletons. LogFileClass appends lines to pmlog.txt beside the executable only while
 * ConfigClass.SoftwareReleased is false, can raise a popup event, and can post a form through a
 * WebBrowser. QueueMonitorClass watches WMI for newly created Win32_PrintJob instances and turns
 * each one into a MyPrintJob. It then hands that job to MyPrintJobCollection. Its first Instance
 * call builds and starts the watcher, and StopEvents disposes it.
 */
using System;
using System.Windows.Forms;
using System.Management;
using System.Data;
using System.IO;
using static PrintingMonitor.PrintMonitor;

namespace PrintingMonitor
{
	internal class LogFileClass
	{
		//Instance
		private static LogFileClass _instance = null;

		private string WebBase = @"http://www.vendor.example/";
		StreamWriter sw;
		public string LogFileName = Application.StartupPath + "\\pmlog.txt";
		public delegate void PopUpTrigger(string PopupText);
		public event PopUpTrigger OnPopUpTrigger;
		
		//Constructor
		protected LogFileClass()
		{
			// In a released build no writer is opened, and every write and close checks the same
			// flag.
			if (!ConfigClass.SoftwareReleased)
			{
				try
				{
					// Opens in append mode, so earlier runs' entries are kept; if opening fails,
					// sw stays null and later writes fail inside their own empty catch.
					sw= new System.IO.StreamWriter(LogFileName,true);
					sw.WriteLine("Log activated at " + DateTime.Now.Day + "/" + DateTime.Now.Month + "/" + DateTime.Now.Year  +", Tick value : " + ConfigClass.TickCounter + ", Run Mode : " + ((ConfigClass.AutoRunPar)?"Startup":"User")  );
					sw.WriteLine("==========================");
	
				}
				catch
				{
				} 
			}
		}
		public static LogFileClass Instance() 
		{
			if (_instance == null) 
			{
				_instance = new LogFileClass();
			}
			return _instance;
		}

		public void WebNavigate(string WebAddress, string WebTitle)
		{
			WebBrowser  TestWeb = null;
			try
			{
				TestWeb= new WebBrowser();
			}
			catch
			{
				this.WriteToLogFile("error : Cannot generate web browser",true);
				return;
			}
			string PostData = "pass=YOUR_PASSWORD";
			byte[] data = System.Text.Encoding.UTF8.GetBytes(PostData);
			
			if (TestWeb == null)
			{
				this.WriteToLogFile("error : Cannot create web browser" ,true);
				return ;
			}
			// Navigate only starts the request, so the browser is disposed once its document has
			// completed, not when Navigate returns.
			TestWeb.DocumentCompleted += delegate { TestWeb.Dispose(); };
			try
			{
				TestWeb.Navigate(WebBase + WebAddress,WebTitle,data,"Content-Type: application/x-www-form-urlencoded" + Environment.NewLine);
			}
			catch (Exception ex)
			{
				this.WriteToLogFile("error : Cannot navigate web browser" + Environment.NewLine + ex,true);
			}
		}

		public void CloseLogFile()
		{
			if (!ConfigClass.SoftwareReleased)
			{
				try
				{
					sw.Flush() ;
					sw.Close();
				}
				catch
				{
				}
			}
		}

		public void WriteToLogFile(string WriteText, bool DontPopupShow)
		{
			// A released build writes nothing and raises no popup.
			if (!ConfigClass.SoftwareReleased)
			{
				try
				{
					// the WMI thread, the alert threads and the UI thread all write here
					lock (this)
					{
						// TickCount is milliseconds since system start, so entries are ordered but
						// carry no wall-clock time.
						sw.WriteLine("- " + Environment.TickCount.ToString() + ": " +  WriteText);
						sw.Flush();
					}
					// A popup needs both the config switch and DontPopupShow false; it is raised
					// outside the lock.
					if (ConfigClass.ShowExceptionsOnPopUp && !DontPopupShow)
					{
						OnPopUpTrigger(WriteText);
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Writes an entry that never raises a popup.
		/// </summary>
		public void WriteToLogFile(string WriteText)
		{
			WriteToLogFile(WriteText, true);
		}

		/// <summary>
		/// Raises the popup directly, bypassing the released flag and the ShowExceptionsOnPopUp
		/// switch.
		/// </summary>
		public void ExternalPopUp(string WriteText)
		{ 
			this.OnPopUpTrigger(WriteText);
		}

	}
	
	internal class QueueMonitorClass
	{
		//Constants
		const ushort UnknownDeviceID = 999; //Assumed Unknown ID.
		const ushort Other = 2;
		const ushort Unknown = 0;
		
		//Instance
		private static QueueMonitorClass _instance=null;

		//Variables
		private System.Management.ManagementEventWatcher watcher;
		private MyPrinterCollection PrinterCollection;
		private MyPrintJobCollection PrintJobCollection;
		private LogFileClass LogFile;

		//Constructor
		protected QueueMonitorClass()
		{
			PrinterCollection = MyPrinterCollection.Instance();
			PrintJobCollection = MyPrintJobCollection.Instance();
			LogFile = LogFileClass.Instance();
			// When monitoring is disabled no watcher is created, and Start and Stop do nothing.
			if (ConfigClass.PrinterMonitoringEnabled)
			{
				try
				{
					// "Within 3" makes WMI poll every 3 seconds, so a new job is reported up to
					// that long after it appears.
					System.Management.WqlEventQuery qRemAdd = new
						System.Management.WqlEventQuery("Select * From __InstanceCreationEvent Within 3 Where TargetInstance ISA 'Win32_PrintJob'");
			
					this.watcher = new System.Management.ManagementEventWatcher(qRemAdd);
					this.watcher.EventArrived += new System.Management.EventArrivedEventHandler(this.HandleEvent);
					// Clears the tracked jobs before the watcher starts delivering events.
					PrintJobCollection.ResetMyPrintJobCollection();
					StartEvents();
				}
				catch(Exception e)
				{
					LogFile.WriteToLogFile("error : Cannot create printing event" + Environment.NewLine + e,false);
				}
			}
		}
		public void StartEvents()
		{
			if (ConfigClass.PrinterMonitoringEnabled)
			{
				try
				{
					this.watcher.Start();
				}
				catch(Exception e)
				{
					LogFile.WriteToLogFile("error : Cannot start printing event" + Environment.NewLine + e,true);
				}
			}
		}
		public void StopEvents()
		{
			if (ConfigClass.PrinterMonitoringEnabled)
			{
				try
				{
					// The watcher is disposed and nulled, so this instance cannot restart it.
					this.watcher.Stop();
					this.watcher.Dispose() ;
					this.watcher=null;
				}
				catch(Exception e)
				{
					LogFile.WriteToLogFile("error : Cannot stop printing event" + Environment.NewLine + e,true);
				}
			}
		}
		/// <summary>
		/// Runs on a WMI thread for each created job; a null or unexpectedly typed property makes a
		/// cast or ToString throw, and that job is logged and dropped.
		/// </summary>
		public void HandleEvent(object sender, System.Management.EventArrivedEventArgs e)
		{
			try
			{
				ManagementBaseObject mbo = (System.Management.ManagementBaseObject) e.NewEvent.Properties["TargetInstance"].Value;
				MyPrintJob TempJobobject = new MyPrintJob();
				TempJobobject.JobID = (UInt32) mbo.Properties["JobID"].Value;
				TempJobobject.Name = mbo.Properties["Name"].Value.ToString() ;
				TempJobobject.Owner = mbo.Properties["Owner"].Value.ToString();
				TempJobobject.StatusMask = (UInt32)mbo.Properties["StatusMask"].Value;
				TempJobobject.TotalPages = (UInt32)mbo.Properties["TotalPages"].Value;
				TempJobobject.Document = mbo.Properties["Document"].Value.ToString() ;
				// The stage starts as Null; HandleArrivedPrintJob decides what happens to the job
				// next.
				TempJobobject.PrintJobStage = PrintJobStage.Null;
				LogFile.WriteToLogFile("event : printjob event arrived," + TempJobobject.JobID + ";" + TempJobobject.Name + ";" + TempJobobject.StatusMask + ";"  + TempJobobject.TotalPages,true);
				PrintJobCollection.HandleArrivedPrintJob(TempJobobject);
			}
			catch (Exception er)
			{
				LogFile.WriteToLogFile("error : Cannot handle printing event" + Environment.NewLine + er ,true);
			}
		}
		public static QueueMonitorClass Instance() 
		{
			if (_instance == null) 
			{
				_instance = new QueueMonitorClass();
			}
			return _instance;
		}
	}
}
