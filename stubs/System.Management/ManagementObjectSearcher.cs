// STAND-IN for System.Management's ManagementObjectSearcher, for the query
// "SELECT * FROM Win32_PrintJob" only: it lists the job files of the stand-in spooler (see
// ManagementObject.cs). Compiled only when the program is not built on Windows.

using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        public ManagementObjectSearcher(string QueryString)
        {
        }

        /// <summary>
        /// Reads the spooler again on each call.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            List<ManagementObject> Jobs = new List<ManagementObject>();
            foreach (string JobFile in Spooler.JobFiles())
                Jobs.Add(new ManagementObject(JobFile));
            return new ManagementObjectCollection(Jobs);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> m_Jobs;

        internal ManagementObjectCollection(List<ManagementObject> Jobs)
        {
            m_Jobs = Jobs;
        }

        public IEnumerator GetEnumerator()
        {
            return m_Jobs.GetEnumerator();
        }
    }
}
