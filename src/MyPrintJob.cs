/*
 * Mutable record for one job: a numeric ID, name, owner, page total, status bit mask and document
 * string, plus a PrintMonitor.PrintJobStage value and an integer tick counter; every property
 * reads or writes its backing field directly with no checks, so callers own any validation.
 */
namespace PrintingMonitor
{
    class MyPrintJob
    {
        private PrintMonitor.PrintJobStage m_PrintJobStage;
        /// <summary>
        /// Starts at zero and changes only through MyTickCounter; nothing in this class increments
        /// it.
        /// </summary>
        private int m_MyTickCounter;

        private uint m_JobID;
        private string m_Name;
        private string m_Owner;
        private uint m_TotalPages;
        private uint m_StatusMask;
        private string m_Document;

        
        /// <summary>
        /// Internal rather than public, so only code in the same assembly can read or set the
        /// stage.
        /// </summary>
        internal PrintMonitor.PrintJobStage PrintJobStage
        {
            get { return m_PrintJobStage; }
            set { m_PrintJobStage = value; }
        }

        public int MyTickCounter
        {
            get { return m_MyTickCounter; }
            set { m_MyTickCounter = value; }
        }

        public uint JobID
        {
            get { return m_JobID; }
            set { m_JobID = value; }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string Owner
        {
            get { return m_Owner; }
            set { m_Owner = value; }
        }

        public uint TotalPages
        {
            get { return m_TotalPages; }
            set { m_TotalPages = value; }
        }

        public uint StatusMask
        {
            get { return m_StatusMask; }
            set { m_StatusMask = value; }
        }

        public string Document
        {
            get { return m_Document; }
            set { m_Document = value; }
        }



    }
}
