/*
 * Static counters shared by the whole process: AddPaperCount adds the same amount to PaperCount
 * and NumOfPrinted, while ResetPaperCount clears only PaperCount, so NumOfPrinted keeps
 * accumulating across resets.
 */
namespace PrintingMonitor
{
    static class PaperClass
    {
        private static uint m_NumOfPrinted;
        private static uint m_NumOfDeleted;
        private static uint m_PaperCount;

        public static uint NumOfPrinted
        {
            get { return m_NumOfPrinted; }
            set 
            {
                // Saturates at 0xFFFF (65535): assigning 70000 stores 65535, and once at the cap
                // further additions leave it there.
                if (value > 0xFFFF)
                    value = 0xFFFF;
                m_NumOfPrinted = value; 
            }
        }

        public static uint NumOfDeleted
        {
            get { return m_NumOfDeleted; }
            set 
            {
                if (value > 0xFFFF)
                    value = 0xFFFF;
                m_NumOfDeleted = value; 
            }
        }

        public static uint PaperCount
        {
            get { return m_PaperCount; }
            set { m_PaperCount = value; }
        }

        public static void ResetPaperCount()
        {
            PaperCount = 0;
        }

        public static void AddPaperCount(uint AddNum)
        {
            // PaperCount has no cap while NumOfPrinted stops at 65535, so the two can differ even
            // without a reset.
            PaperCount += AddNum;
            NumOfPrinted += AddNum;
        }
    }
}
