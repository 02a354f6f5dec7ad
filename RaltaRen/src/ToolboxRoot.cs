/*
 * Serializes and copies a toolbox ribbon root. The constructor fixes its name and data, write
 * emits a ToolboxRoot node holding whichever panel source, tab source and tab selector collections
 * exist, in that order, and clone builds a copy in another database.
 */
using RaltaRen;
using ZalraTia;

namespace RaltaRen
{
    public class ToolboxRoot : RibbonRoot
    {
        public ToolboxRoot(Database db) : base(db) {
            mName = "ToolboxRoot";
            setData("Toolbox");
        }

        public override FilerStatus write(CuiWriteFiler filer)
        {
            Node node = filer.createAndAddNode("ToolboxRoot", true);
            // Making the new node current places the collections written below inside it.
            filer.CurrentNode = node;
            if (mRibbonPanelSourceCollection != null)
            {
                mRibbonPanelSourceCollection.write(filer);
            }
            if (mRibbonTabSourceCollection != null)
            {
                mRibbonTabSourceCollection.write(filer);
            }
            if (mRibbonTabSelectors != null)
            {
                mRibbonTabSelectors.write(filer);
            }
            return FilerStatus.kOk;
        }

        public override CuiObject clone(Database db)
        {
            ToolboxRoot root = new ToolboxRoot(db);
            root.copyFrom(this, true);
            return root;
        }
    }
}
