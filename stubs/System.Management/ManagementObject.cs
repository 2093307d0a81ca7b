// STAND-IN for System.Management's view of the WMI class Win32_PrintJob, compiled in place of the
// real assembly when the program is not built on Windows (Windows' WMI and print spooler are not
// here). Its print spooler is the folder "spool" beside the program: one text file a job, one
// "Property=value" line for each property, e.g. "TotalPages=5". Only the members the program calls.

using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementBaseObject
    {
        private readonly PropertyDataCollection m_Properties;

        internal ManagementBaseObject(IDictionary<string, object> Values)
        {
            m_Properties = new PropertyDataCollection(Values);
        }

        public PropertyDataCollection Properties
        {
            get { return m_Properties; }
        }
    }

    public class PropertyDataCollection
    {
        private readonly IDictionary<string, object> m_Values;

        internal PropertyDataCollection(IDictionary<string, object> Values)
        {
            m_Values = Values;
        }

        /// <summary>
        /// A property the job file does not hold has a null value.
        /// </summary>
        public PropertyData this[string PropertyName]
        {
            get
            {
                object Value;
                m_Values.TryGetValue(PropertyName, out Value);
                return new PropertyData(Value);
            }
        }
    }

    public class PropertyData
    {
        private readonly object m_Value;

        internal PropertyData(object Value)
        {
            m_Value = Value;
        }

        public object Value
        {
            get { return m_Value; }
        }
    }

    /// <summary>
    /// One print job: its properties as they were read, and the methods that act on its file.
    /// </summary>
    public class ManagementObject : ManagementBaseObject
    {
        const uint PausedMask = 1;
        private readonly string m_JobFile;

        internal ManagementObject(string JobFile) : base(Spooler.ReadJobFile(JobFile))
        {
            m_JobFile = JobFile;
        }

        /// <summary>
        /// "Pause" sets the Paused bit of the job's StatusMask and "Resume" clears it.
        /// </summary>
        public object InvokeMethod(string MethodName, object[] Args)
        {
            IDictionary<string, object> Job = Spooler.ReadJobFile(m_JobFile);
            uint StatusMask = Convert.ToUInt32(Job["StatusMask"]);
            if (MethodName == "Pause")
                StatusMask |= PausedMask;
            else if (MethodName == "Resume")
                StatusMask &= ~PausedMask;
            else
                throw new NotSupportedException(MethodName);

            Job["StatusMask"] = StatusMask;
            List<string> Lines = new List<string>();
            foreach (KeyValuePair<string, object> Property in Job)
                Lines.Add(Property.Key + "=" + Property.Value);
            File.WriteAllLines(m_JobFile, Lines);
            return 0u;
        }

        /// <summary>
        /// Takes the job out of the spooler.
        /// </summary>
        public void Delete()
        {
            File.Delete(m_JobFile);
        }
    }

    /// <summary>
    /// The folder of job files.
    /// </summary>
    internal static class Spooler
    {
        // WMI gives these properties of Win32_PrintJob as uint32
        private static readonly string[] UInt32Properties = { "JobID", "TotalPages", "StatusMask" };

        internal static string[] JobFiles()
        {
            string SpoolFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "spool");
            Directory.CreateDirectory(SpoolFolder);
            string[] Files = Directory.GetFiles(SpoolFolder);
            Array.Sort(Files);
            return Files;
        }

        /// <summary>
        /// A uint32 property comes back boxed as UInt32; one that is not a number stays text.
        /// </summary>
        internal static IDictionary<string, object> ReadJobFile(string JobFile)
        {
            Dictionary<string, object> Values = new Dictionary<string, object>();
            foreach (string Line in File.ReadAllLines(JobFile))
            {
                int Separator = Line.IndexOf('=');
                if (Separator < 0)
                    continue;
                string Name = Line.Substring(0, Separator).Trim();
                string Text = Line.Substring(Separator + 1).Trim();
                uint Number;
                if (Array.IndexOf(UInt32Properties, Name) >= 0 && UInt32.TryParse(Text, out Number))
                    Values[Name] = Number;
                else
                    Values[Name] = Text;
            }
            return Values;
        }
    }
}
