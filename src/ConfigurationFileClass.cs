/*
 * Loads and saves the per-user settings held in ConfigClass as an XML file next to the executable,
 * with one element per setting under a Configuration root. A single shared instance comes from
 * Instance(). ReadConfigurationFile copies each recognised element into the matching ConfigClass
 * field, and WriteConfigurationFile writes those fields back in XMLName order.
 * ReadConfigurationFile returns false only when the file cannot be opened or parsed, while
 * ConfigurationFileExists separately reports whether all six settings were counted on the last
 * read.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace PrintingMonitor
{
    public class ConfigurationFileClass
    {
        private LogFileClass LogFile;
        /// <summary>
        /// Element names shared by the reader and the writer; each index is tied to one specific
        /// ConfigClass field in both methods, so reordering means changing both together.
        /// </summary>
        private string[] XMLName = new string[] { "AllowPaperCount", "MaxNumOfPapers", "ShowErrorMessages", "TotalNumOfPapers", "EnableStatistics", "RegistrationCode" };
        /// <summary>
        /// Must equal the number of entries in XMLName, because ReadConfigurationFile compares its
        /// match count with it.
        /// </summary>
        private const int NumOfXMLFields = 6;

        /// <summary>
        /// Built when the single instance is created, so ConfigClass.UserName has to be set before
        /// the first Instance() call; a later change of user name does not change the path.
        /// </summary>
        private String ConfigFileFileName = Application.StartupPath + "\\pm_" + ConfigClass.UserName + ".xml";

        private static ConfigurationFileClass _instance = null;
        /// <summary>
        /// Stays false until a read counts all six fields.
        /// </summary>
        private bool m_ConfigurationFileExists = false;

        protected ConfigurationFileClass()
        {
            LogFile = LogFileClass.Instance();
        }

        /// <summary>
        /// Creates the one instance on the first call; the protected constructor keeps other code
        /// from making more.
        /// </summary>
        public static ConfigurationFileClass Instance()
        {
            if (_instance == null)
            {
                _instance = new ConfigurationFileClass();
            }
            return _instance;
        }

        public bool ConfigurationFileExists
        {
            get { return m_ConfigurationFileExists; }
        }
        public bool ReadConfigurationFile()
        {
            // Counts every matched element; it is compared with NumOfXMLFields after the loop.
            int I = 0;
            LogFile.WriteToLogFile("doing : reading configuration file", true);
            XmlTextReader XMLReader = null;
            try
            {
                 XMLReader = new XmlTextReader(ConfigFileFileName);
            }
            catch (Exception e)
            {
                LogFile.WriteToLogFile("error : can't open XML file for reading" + Environment.NewLine + e.ToString(), false);
                m_ConfigurationFileExists = false;
                return (false);
            }
            try
            {
                 XMLReader.XmlResolver = null;
                 // Moves onto the first node, which for files written by WriteConfigurationFile is
                 // the XML declaration, before the loop scans the remaining nodes by name.
                 XMLReader.Read();
                while (XMLReader.Read())
                {
                    // Each ReadElementContentAs call consumes the whole element, so the later
                    // tests in the same pass look at whatever node follows it.
                    if (XMLReader.Name == XMLName[0])
                    {
                        ConfigClass.AllowPaperCount = XMLReader.ReadElementContentAsBoolean();
                        I++;
                    }
                    if (XMLReader.Name == XMLName[1])
                    {
                        ConfigClass.MaxNumOfPapers = XMLReader.ReadElementContentAsInt();
                        I++;
                    }
                    if (XMLReader.Name == XMLName[2])
                    {
                        ConfigClass.ShowErrorMessages = XMLReader.ReadElementContentAsBoolean();
                        I++;
                    }
                    if (XMLReader.Name == XMLName[3])
                    {
                        ConfigClass.TotalNumOfPapers = XMLReader.ReadElementContentAsInt();
                        I++;
                    }
                    if (XMLReader.Name == XMLName[4])
                    {
                        ConfigClass.EnableStatistics = XMLReader.ReadElementContentAsBoolean();
                        I++;
                    }
                    if (XMLReader.Name == XMLName[5])
                    {
                        // A RegistrationCode that is not a valid Int32 leaves
                        // MachineNameEncodedInt unchanged but is still counted below.
                        try
                        {
                            ConfigClass.MachineNameEncodedInt = Convert.ToInt32(XMLReader.ReadElementContentAsString());
                        }
                        catch
                        {
                        }
                        I++;
                    }
                }
                XMLReader.Close();
            }
            catch (Exception e)
            {
                // Any parse or conversion error, such as a non-boolean AllowPaperCount, ends up
                // here; settings already assigned before the error keep their new values.
                LogFile.WriteToLogFile("error : can't read XML file"+Environment.NewLine+e.ToString(),true);
                m_ConfigurationFileExists = false;
                XMLReader.Close();
                return false;
            }
            // A partial file still returns true, but ConfigurationFileExists is false; for
            // example, a file with only five of the six elements gives I = 5.
            if (I == NumOfXMLFields)
            {
                m_ConfigurationFileExists = true;
            }
            else
            {
                m_ConfigurationFileExists = false;
            }
            return true;
        }
        public bool WriteConfigurationFile()
        {
            LogFile.WriteToLogFile("doing : writing configuration file", true);
            XmlTextWriter XMLWriter = null;
            try
            {
                // Creates or overwrites the file; a null encoding makes the writer use UTF-8.
                XMLWriter = new XmlTextWriter(ConfigFileFileName, null);
            }            
            catch(Exception e)
            {
                LogFile.WriteToLogFile("error : can't open XML file for writing" + Environment.NewLine + e.ToString(), false);
                return (false);
            }
            try
            {
                XMLWriter.WriteStartDocument();
                XMLWriter.WriteComment("Please do not make any changes to this file");
                XMLWriter.WriteStartElement("Configuration");

                XMLWriter.WriteStartElement(XMLName[0]);
                XMLWriter.WriteValue(ConfigClass.AllowPaperCount);
                XMLWriter.WriteEndElement();

                XMLWriter.WriteStartElement(XMLName[1]);
                XMLWriter.WriteValue(ConfigClass.MaxNumOfPapers);
                XMLWriter.WriteEndElement();

                XMLWriter.WriteStartElement(XMLName[2]);
                XMLWriter.WriteValue(ConfigClass.ShowErrorMessages);
                XMLWriter.WriteEndElement();

                XMLWriter.WriteStartElement(XMLName[3]);
                XMLWriter.WriteValue(ConfigClass.TotalNumOfPapers);
                XMLWriter.WriteEndElement();

                XMLWriter.WriteStartElement(XMLName[4]);
                XMLWriter.WriteValue(ConfigClass.EnableStatistics);
                XMLWriter.WriteEndElement();

                XMLWriter.WriteStartElement(XMLName[5]);
                // Written as text because the reader parses this element with Convert.ToInt32 from
                // its string content.
                XMLWriter.WriteValue(ConfigClass.MachineNameEncodedInt.ToString());
                XMLWriter.WriteEndElement();

                // Closes the Configuration root opened above.
                XMLWriter.WriteEndElement();
                XMLWriter.WriteEndDocument();
                XMLWriter.Close();
            }
            catch (Exception e)
            {
                LogFile.WriteToLogFile("error : can't write to XML file" + Environment.NewLine + e.ToString(), false);
                XMLWriter.Close();
                return (false);
            }
            return true;
        }
    }
}
