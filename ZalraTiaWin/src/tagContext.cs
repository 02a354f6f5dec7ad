/*
 * Groups a class name, id, integer level, an arbitrary object and a flag for whether the element
 * head is closed.
 */
using System.Xml.Serialization;

using ZwBase.Metadata;
using ZwBase;
using ZalraTia;

namespace ZalraTiaWin
{
    [ProgramInfo("JaneDoe", "0.1")]
    public struct tagContext
    {
        public string curCls;
        public string curId;
        public int curLevel;
        public object curObj;
        public bool bElmHeadClosed ;
    }
}
