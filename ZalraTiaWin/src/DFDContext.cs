/*
 * Pairs an open element's class name with its id; ReadNextElement stacks these.
 */
using ZwBase.Metadata;

namespace ZalraTiaWin
{
    [ProgramInfo("JaneDoe", "0.1")]
    public struct DFDContext
    {
        public string curCls;
        public string curId;
    }
}
