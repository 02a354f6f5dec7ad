/*
 * Serializes and copies a workspace toolbox root. write emits a WSToolboxRoot node carrying only
 * the display settings that are set, makes it current, writes a revision record and each non-null
 * tab source reference under it, then calls seekOwner before returning kOk. clone and wclone both
 * return null for a null database; otherwise they build a new instance in that database, filled by
 * copyFrom or wcopyFrom.
 */
using RaltaRen;
using ZalraTia;

namespace RaltaRen
{
    public class WSToolboxRoot : WSRibbonRoot
    {
        public WSToolboxRoot(Database db) : base(db) {
            mName = "WSToolboxRoot";
            setData("WSToolboxRoot");
        }
        public override FilerStatus write(CuiWriteFiler filer)
        {
            Node node = filer.createAndAddNode("WSToolboxRoot", false);
            // Each attribute is written only when its setting is non-null, so unset settings are
            // left out of the node instead of being written as text.
            if (AutoHideMode!=null)
            {
                node.setAttribute("AutoHideMode", null, AutoHideMode.ToString());
            }
            if (LockMode!=null)
            {
                node.setAttribute("LockMode", null, LockMode.ToString());
            }
            if (ShowPanelTitleInHorizontalOrientation!=null)
            {
                node.setAttribute("ShowPanelTitleInHorizontalOrientation", null, ShowPanelTitleInHorizontalOrientation.ToString());
            }
            if (ShowPanelTitleInVerticalOrientation != null)
            {
                node.setAttribute("ShowPanelTitleInVerticalOrientation", null, ShowPanelTitleInVerticalOrientation.ToString());
            }
            filer.CurrentNode = node;
            // When no revision record is present, a new one for this object's database is created
            // before writing.
            if (ModifiedRev == null)
            {
                mModifiedRev = new ModifiedRev(Database);
            }
            if (mModifiedRev!=null)
            {
                mModifiedRev.write(filer);
            }
            if (mWSRibbonTabSourceReferences!=null)
            {
                foreach (CuiObject tSource in mWSRibbonTabSourceReferences)
                {
                    if (tSource!=null)
                    {
                        tSource.write(filer);
                    }
                }
            }
            // seekOwner runs after all children are written, pairing with the CurrentNode
            // assignment above.
            filer.seekOwner();
            return FilerStatus.kOk;
        }

        public override CuiObject clone(Database db)
        {
            if (db==null)
            {
                return null;
            }
            WSToolboxRoot root = new WSToolboxRoot(db);
            root.copyFrom(this, true);
            return root;
        }

        public override CuiObject wclone(Database db)
        {
            if (db==null)
            {
                return null;
            }
            WSToolboxRoot root = new WSToolboxRoot(db);
            root.wcopyFrom(this);
            return root;
        }
    }
}
