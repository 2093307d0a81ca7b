// STAND-IN for System.Management's event watcher, for __InstanceCreationEvent of Win32_PrintJob
// only: every WITHIN seconds it looks at the stand-in spooler (see ManagementObject.cs) and raises
// EventArrived once for each job file that was not there before, on a thread of its own as WMI
// does. Compiled only when the program is not built on Windows.

using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;

namespace System.Management
{
    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    public class EventArrivedEventArgs : EventArgs
    {
        private readonly ManagementBaseObject m_NewEvent;

        internal EventArrivedEventArgs(ManagementBaseObject NewEvent)
        {
            m_NewEvent = NewEvent;
        }

        /// <summary>
        /// Its property TargetInstance is the new job.
        /// </summary>
        public ManagementBaseObject NewEvent
        {
            get { return m_NewEvent; }
        }
    }

    public class WqlEventQuery
    {
        private readonly string m_QueryString;

        public WqlEventQuery(string QueryString)
        {
            m_QueryString = QueryString;
        }

        public string QueryString
        {
            get { return m_QueryString; }
        }
    }

    public class ManagementEventWatcher : IDisposable
    {
        private readonly int m_Interval;
        private HashSet<string> m_Seen;
        private Timer m_Timer;

        public event EventArrivedEventHandler EventArrived;

        public ManagementEventWatcher(WqlEventQuery Query)
        {
            // the polling interval in seconds, as "WITHIN 3" in the query
            Match Within = Regex.Match(Query.QueryString, @"\bWithin\s+(\d+)", RegexOptions.IgnoreCase);
            m_Interval = 1000 * int.Parse(Within.Groups[1].Value);
        }

        /// <summary>
        /// Jobs already in the spooler are not reported, as no creation event is for them.
        /// </summary>
        public void Start()
        {
            lock (this)
            {
                m_Seen = new HashSet<string>(Spooler.JobFiles());
                m_Timer = new Timer(Poll, null, m_Interval, Timeout.Infinite);
            }
        }

        public void Stop()
        {
            lock (this)
            {
                if (m_Timer != null)
                    m_Timer.Dispose();
                m_Timer = null;
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private void Poll(object State)
        {
            HashSet<string> Seen = new HashSet<string>();
            foreach (string JobFile in Spooler.JobFiles())
            {
                if (!m_Seen.Contains(JobFile))
                {
                    ManagementObject Job;
                    try
                    {
                        Job = new ManagementObject(JobFile);
                    }
                    catch (IOException)
                    {
                        // the job left the spooler in the meantime
                        continue;
                    }
                    Dictionary<string, object> CreationEvent = new Dictionary<string, object>();
                    CreationEvent["TargetInstance"] = Job;
                    EventArrivedEventHandler Handler = EventArrived;
                    if (Handler != null)
                        Handler(this, new EventArrivedEventArgs(new ManagementBaseObject(CreationEvent)));
                }
                Seen.Add(JobFile);
            }
            m_Seen = Seen;

            lock (this)
            {
                if (m_Timer != null)
                    m_Timer.Change(m_Interval, Timeout.Infinite);
            }
        }
    }
}
