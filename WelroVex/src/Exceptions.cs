using System.Text;
using ZwBase;

namespace WelroVex
{
    /// <summary>
    ///  Base class of migrate exceptions
    /// </summary>
    public class MigrateExceptions : ZwException
    {
        /// <summary>
        ///  Constructor
        /// </summary>
        /// <param name="desc"></param>
        /// <param name="fl"></param>
        public MigrateExceptions(string desc, FaultLevel fl)
            : base("", "", desc, fl)
        {
        }
    }

    /// <summary>
    /// ZwCAD至少运行过一次才可以进行迁移操作，否则就终止迁移
    /// </summary>
    public class ZaldeLixMustHaveBeenRunAtLeastOnce : MigrateExceptions
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ZaldeLixMustHaveBeenRunAtLeastOnce()
            : base(WelroVexApp.GetMigApp().ResourceMgr.GetString("RunProductAtLeastOnce"), FaultLevel.Error)
        {
        }
    }
}
