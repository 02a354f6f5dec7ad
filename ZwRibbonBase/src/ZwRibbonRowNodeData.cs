/*
 * Data carried by a tree view node: its EnumTreeViewNodeType, a label that ToString returns, a
 * line number that starts at 0 and an arbitrary data object.
 */
namespace ZwRibbonBase
{
    /// <summary>
    /// tree view
    /// </summary>
    public class ZwRibbonRowNodeData
    {
        public ZwRibbonRowNodeData(EnumTreeViewNodeType eType)
        {
            LineNum = 0;
            EType = eType;
        }
        public ZwRibbonRowNodeData()
        {
            LineNum = 0;
        }
        public ZwRibbonRowNodeData(bool bFlag)
        {
            LineNum = 0;

        }

        

       public EnumTreeViewNodeType EType
        { get;set; }

       public int LineNum
        { get; set; }
       public string Label
       { get; set; }
       public object data
       { get; set; }

       public override string ToString()
       {
           return Label;
       }

       /// <summary>
       /// Copies only EType and data, so Label and LineNum are not copied. The copy's data is a
       /// clone of the source data when that is a ZwRibbonElement, and a new ZwRibbonElement
       /// otherwise.
       /// </summary>
       public ZwRibbonRowNodeData Clone()
       {
           ZwRibbonRowNodeData data = new ZwRibbonRowNodeData();
           
           data.data = new ZwRibbonElement();
           data.EType = EType;
           if (this.data is ZwRibbonElement)
           {
               data.data = (this.data as ZwRibbonElement).Clone();
           }
           return data;
       }

        
    }
}
