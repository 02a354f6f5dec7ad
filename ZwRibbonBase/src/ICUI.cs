using System.Collections.Generic;

namespace ZwRibbonBase
{
    public enum EnumPropertyType
    {
        eText,
        eTextNoEdit,
        eDropDown,
    }

    public enum EnumTreeViewNodeType
    {
    }

    /// <summary>
    /// A loaded customization file.
    /// </summary>
    public interface ICUIFile
    {
    }

    public interface ICUIWorkSpace
    {
    }

    /// <summary>
    /// A node of the customization tree.
    /// </summary>
    public interface INode
    {
        List<INode> GetSubNode();
    }

    /// <summary>
    /// The customization tree that gives each workspace its node.
    /// </summary>
    public interface ICUIMainTree
    {
        INode GetWSTreeNode(ICUIWorkSpace pWS);
    }

    /// <summary>
    /// A customization panel showing part of the main tree.
    /// </summary>
    public interface ICUI
    {
        void SetCUIMainTree(ICUIMainTree pMainTree);
        void Refresh();
        void Refresh(ICUIWorkSpace pWS);
    }

    /// <summary>
    /// The workspace node heading the workspace tree.
    /// </summary>
    public class ZwCUIWorkSpace
    {
    }
}
