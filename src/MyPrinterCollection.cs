namespace PrintingMonitor
{
    /// <summary>
    /// Singleton for the printers, obtained by QueueMonitorClass when monitoring starts.
    /// </summary>
    class MyPrinterCollection
    {
        private static MyPrinterCollection _instance = null;

        protected MyPrinterCollection()
        {
        }

        public static MyPrinterCollection Instance()
        {
            if (_instance == null)
                _instance = new MyPrinterCollection();

            return _instance;
        }
    }
}
