/*
 * Wraps the base XML element checks with two exceptions. A ValidateFailException from the base
 * class is swallowed when the class name is exactly "ID" or the attribute name is exactly
 * "Ignore", and the input is returned unchanged. Any other failure is rethrown. ValidatorFactory
 * uses this validator when the current culture is tr-TR.
 */
using ZwBase;
using ZwBase.Metadata;
using ZalraTia;

namespace ZalraTiaWin
{
    [ProgramInfo("DevOne", "0.1")]
    public class TrXMLElementRuleValidator : XMLElementRuleValidator
    {
        #region Constructor
        public TrXMLElementRuleValidator(Element elm, Document doc)
            : base(elm, doc)
        {
        }
        #endregion

        #region Function
        public override string VerifyClass(string cls)
        {
            try
            {
                return base.VerifyClass(cls);
            }
            catch(ValidateFailException ex)
            {
                // An exact, case-sensitive match, so only the class "ID" is let through after a
                // base rejection.
                if("ID" == cls)
                {
                    return cls;
                }
                else
                {
                    ex.Rethrow();
                }
            }
            return null;
        }

        public override  string VerifyAddAttribut(string att, string value)
        {
            try
            {
                return base.VerifyAddAttribut(att, value);
            }
            catch (ValidateFailException ex)
            {
                // Only the attribute named exactly "Ignore" bypasses the failure; its value is
                // returned without change.
                if ("Ignore" == att)
                {
                    return value;
                }
                else
                {
                    ex.Rethrow();
                }
            }
            return null;
        }
        #endregion


    }
}
