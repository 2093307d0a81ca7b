/*
 * Keeps the printed and deleted paper counters of PaperClass in a per-user XML file beside the
 * executable, together with a code derived from both counters. WriteStatisticsFile stores the two
 * counts and GetStatisticsCode(). ReadStatisticsFile loads them back and accepts them only when
 * all three elements were counted and the stored code matches one recomputed from the loaded
 * counts; otherwise it zeroes both counters. Its return value reports only whether the file could
 * be opened and parsed, while StatisticsFileExists reports whether the last read was accepted.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace PrintingMonitor
{
    class StatisticsFileClass
    {
        private LogFileClass LogFile;
        private string[] XMLName = new string[] { "Printed", "Deleted", "Code" };
        private const int NumOfXMLFields = 3;

        /// <summary>
        /// Built when the single instance is created, so ConfigClass.UserName must already be set
        /// by the first Instance() call.
        /// </summary>
        private String StatisticsFileFileName = Application.StartupPath + "\\pmstat_" + ConfigClass.UserName + ".xml";

        private static StatisticsFileClass _instance = null;
        private bool m_StatisticsFileExists = false;

        protected StatisticsFileClass()
        {
            LogFile = LogFileClass.Instance();
        }

        public static StatisticsFileClass Instance()
        {
            if (_instance == null)
            {
                _instance = new StatisticsFileClass();
            }
            return _instance;
        }

        public int GetStatisticsCode()
        {
            // Computed from the current counters, so during a read it reflects the values just
            // loaded; for example, 10 printed and 2 deleted give (13*5)+(4*4)+325 = 406.
            return (((Int32)PaperClass.NumOfPrinted+3)*5 + ((Int32)PaperClass.NumOfDeleted+2)*4+325);
        }

        public bool StatisticsFileExists
        {
            get { return m_StatisticsFileExists; }
        }
        public bool ReadStatisticsFile()
        {
            int I = 0;
            int Code = 0;
            LogFile.WriteToLogFile("doing : reading statistics file", true);
            XmlTextReader XMLReader = null;
            try
            {
                XMLReader = new XmlTextReader(StatisticsFileFileName);
            }
            catch (Exception e)
            {
                LogFile.WriteToLogFile("error : can't open statistics XML file for reading" + Environment.NewLine + e.ToString(), false);
                m_StatisticsFileExists = false;
                return (false);
            }
            try
            {
                XMLReader.XmlResolver = null;
                // Steps onto the first node before the loop checks names on the nodes that follow.
                XMLReader.Read();
                while (XMLReader.Read())
                {
                    if (XMLReader.Name == XMLName[0])
                    {
                        PaperClass.NumOfPrinted = (UInt32)XMLReader.ReadElementContentAsInt();
                        I++;
                    }
                    if (XMLReader.Name == XMLName[1])
                    {
                        PaperClass.NumOfDeleted = (UInt32)XMLReader.ReadElementContentAsInt();
                        I++;
                    }
                    if (XMLReader.Name == XMLName[2])
                    {
                        // The code is only compared, never stored; a missing Code element leaves
                        // it at 0, so the check below fails.
                        Code = XMLReader.ReadElementContentAsInt();
                        I++;
                    }
                }
                XMLReader.Close();
            }
            catch (Exception e)
            {
                // Counters assigned before the error keep their loaded values, because the reset
                // below is not reached on this path.
                LogFile.WriteToLogFile("error : can't read statistics XML file" + Environment.NewLine + e.ToString(), true);
                m_StatisticsFileExists = false;
                XMLReader.Close();
                return false;
            }
            // For example, a file with Printed 10, Deleted 2 and Code 406 passes; changing Printed
            // to 11 makes the expected code 411, so both counters are reset to 0.
            if ((I == NumOfXMLFields) && Code == GetStatisticsCode())
            {
                m_StatisticsFileExists = true;
            }
            else
            {
                LogFile.WriteToLogFile("error : statistics file was altered", true);
                PaperClass.NumOfPrinted = 0;
                PaperClass.NumOfDeleted = 0;
                m_StatisticsFileExists = false;
            }
            // Returns true even after a reset, because the file itself was read.
            return true;
        }
        public bool WriteStatisticsFile()
        {
            LogFile.WriteToLogFile("doing : writing statistics file", true);
            XmlTextWriter XMLWriter = null;
            try
            {
                // Creates or overwrites the statistics file; a null encoding makes the writer use
                // UTF-8.
                XMLWriter = new XmlTextWriter(StatisticsFileFileName, null);
            }
            catch (Exception e)
            {
                LogFile.WriteToLogFile("error : can't open statistics XML file for writing" + Environment.NewLine + e.ToString(), false);
                return (false);
            }
            try
            {
                XMLWriter.WriteStartDocument();
                XMLWriter.WriteComment("Please do not make any changes to this file");
                // The root reuses the name Configuration; the reader ignores it, since it matches
                // only the child element names.
                XMLWriter.WriteStartElement("Configuration");
                XMLWriter.WriteStartElement(XMLName[0]);
                XMLWriter.WriteValue(PaperClass.NumOfPrinted);
                XMLWriter.WriteEndElement();

                XMLWriter.WriteStartElement(XMLName[1]);
                XMLWriter.WriteValue(PaperClass.NumOfDeleted);
                XMLWriter.WriteEndElement();

                XMLWriter.WriteStartElement(XMLName[2]);
                // Computed from the same counters written above, so an unaltered file passes the
                // code check on the next read.
                XMLWriter.WriteValue(GetStatisticsCode());
                XMLWriter.WriteEndElement();

                XMLWriter.WriteEndElement();
                XMLWriter.WriteEndDocument();
                XMLWriter.Close();
            }
            catch (Exception e)
            {
                LogFile.WriteToLogFile("error : can't write to statistics XML file" + Environment.NewLine + e.ToString(), false);
                XMLWriter.Close();
                return (false);
            }
            return true;
        }
    }
}
