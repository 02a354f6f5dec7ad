namespace ZwInstallAction.Properties
{
    [System.Diagnostics.DebuggerNonUserCodeAttribute(), System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class ZwInstallActionRes
    {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;
        internal static string IDS_MSG_BTN_NO_CHS
        {
            get
            {
                return ResourceManager.GetString("IDS_MSG_BTN_NO_CHS", resourceCulture);
            }
        }
        internal static string IDS_MSG_BTN_NO_CHT
        {
            get
            {
                return ResourceManager.GetString("IDS_MSG_BTN_NO_CHT", resourceCulture);
            }
        }

        internal static string IDS_MSG_BTN_NO_ENU
        {
            get
            {
                return ResourceManager.GetString("IDS_MSG_BTN_NO_ENU", resourceCulture);
            }
        }
        internal static string IDS_MSG_BTN_YES_CHS
        {
            get
            {
                return ResourceManager.GetString("IDS_MSG_BTN_YES_CHS", resourceCulture);
            }
        }

        internal static string IDS_MSG_BTN_YES_CHT
        {
            get
            {
                return ResourceManager.GetString("IDS_MSG_BTN_YES_CHT", resourceCulture);
            }
        }
        internal static string IDS_MSG_BTN_YES_ENU
        {
            get
            {
                return ResourceManager.GetString("IDS_MSG_BTN_YES_ENU", resourceCulture);
            }
        }

        internal static string IDS_MSG_DISCRIPTION_CHS
        {
            get
            {
                return ResourceManager.GetString("IDS_MSG_DISCRIPTION_CHS", resourceCulture);
            }
        }
        internal static string IDS_MSG_DISCRIPTION_CHT
        {
            get
            {
                return ResourceManager.GetString("IDS_MSG_DISCRIPTION_CHT", resourceCulture);
            }
        }
        internal static string IDS_MSG_DISCRIPTION_ENU
        {
            get
            {
                return ResourceManager.GetString("IDS_MSG_DISCRIPTION_ENU", resourceCulture);
            }
        }
        internal static string IDS_MSG_KEEPUSERDATA_CHS
        {
            get
            {
                return ResourceManager.GetString("IDS_MSG_KEEPUSERDATA_CHS", resourceCulture);
            }
        }
        internal static string IDS_MSG_KEEPUSERDATA_CHT
        {
            get
            {
                return ResourceManager.GetString("IDS_MSG_KEEPUSERDATA_CHT", resourceCulture);
            }
        }
        internal static string IDS_MSG_KEEPUSERDATA_ENU
        {
            get
            {
                return ResourceManager.GetString("IDS_MSG_KEEPUSERDATA_ENU", resourceCulture);
            }
        }
        internal static string IDS_MSG_TITLE_CHS
        {
            get
            {
                return ResourceManager.GetString("IDS_MSG_TITLE_CHS", resourceCulture);
            }
        }
        internal static string IDS_MSG_TITLE_CHT
        {
            get
            {
                return ResourceManager.GetString("IDS_MSG_TITLE_CHT", resourceCulture);
            }
        }
        internal static string IDS_MSG_TITLE_ENU
        {
            get
            {
                return ResourceManager.GetString("IDS_MSG_TITLE_ENU", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap question
        {
            get
            {
                object obj = ResourceManager.GetObject("question", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon ZALDELIXIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("ZALDELIXIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("ZwInstallAction.Properties.ZwInstallActionRes", typeof(ZwInstallActionRes).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            set
            {
                resourceCulture = value;
            }
            get
            {
                return resourceCulture;
            }
        }

        internal ZwInstallActionRes()
        {
        }
    }
}
