// STAND-IN: the vendor's registration check is not part of this source and is not rebuilt here.
// This stand-in refuses every code, so the product stays unregistered.

namespace PrintingMonitor
{
    static class RegistrationCheckClass
    {
        /// <summary>
        /// Stand-in for the vendor's check of a registration code: always refuses.
        /// </summary>
        public static bool CheckRegistrationCode(int RegistrationCode)
        {
            return false;
        }
    }
}
