/*
 * Result codes for silent runs. WelroVexApp posts sUnused (-111) as wParam and one of the other
 * codes as lParam. Codes 1 to 5 explain why initialization stopped, and 6 to 10 carry compare
 * verdicts.
 */
namespace WelroVex
{
    public static class SilentCallResult
    {
        public static readonly int sUnused = (-1)*111;
        public static readonly int sException = 0;
        public static readonly int sProcessRunning = 1;
        public static readonly int sParamError = 2;
        public static readonly int sResourceError = 3;
        public static readonly int sInsufficientDiskSpace = 4;
        public static readonly int sSwitchIsOff = 5;
        public static readonly int sCloudFileBroken = 6;

        public static readonly int sLocalIsNewer = 7;
        public static readonly int sCloudIsNewer = 8;
        public static readonly int sEqual = 9;
        public static readonly int sNotSure = 10;
        public static readonly int sJobDone = 11;
    }
}
