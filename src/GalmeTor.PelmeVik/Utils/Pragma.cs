namespace GalmeTor.PelmeVik.Utils
{
    public static class Pragma
    {
        public static bool IsDebug
        {
            get
            {
#if DEBUG
                return true;
#else
                return false;
#endif
            }
        }
    }
}
