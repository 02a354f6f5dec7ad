/*
 * An exception carrying a class name, function name and description, always at FaultLevel.primary.
 */
using ZwBase;

namespace ZalraTiaWin
{
    public class ValidateFailException : ZwException
    {
        #region Constructor
        public ValidateFailException(string cls, string func, string desc)
            : base(cls, func, desc, FaultLevel.primary)
        { }
        #endregion
    }
}
