/*
 * Describes named, typed properties and groups them per object. ZwPropertyInfo pairs a name, a
 * value and an EnumPropertyType; CreateProperty builds one and Clone copies one through
 * CreateProperty. ZwObjectPropertes stores each added ZwPropertyInfo under its name, next to the
 * object the properties belong to. The static G_ProString_Map maps property names to resource IDs
 * that are used for display.
 */
using System.Collections.Generic;

namespace ZwRibbonBase
{
    public class ZwPropertyInfo
    {
        public  string sName;
        public  object value;
        public EnumPropertyType eProperty;
        /// <summary>
        /// Returns the name, which ZwObjectPropertes.Add uses as the dictionary key.
        /// </summary>
        public override string ToString()
        {
            return sName;
        }
        public static ZwPropertyInfo CreateProperty(string sName, object value, EnumPropertyType eType)
        {
            ZwPropertyInfo info = new ZwPropertyInfo() ;
            info.sName = sName ;
            info.value = value ;
            info.eProperty =  eType;
            return info ;
        }
        /// <summary>
        /// The new instance refers to the same value object as this one, so a mutable value is
        /// shared between the original and the clone.
        /// </summary>
        public ZwPropertyInfo Clone()
        {
            ZwPropertyInfo info = ZwPropertyInfo.CreateProperty(sName, value,
                 eProperty);

            return info;
        }

        /// <summary>
        /// 属性名-》属性在界面里的显示
        /// </summary>
        public static Dictionary<string,string> G_ProString_Map =
                               new Dictionary<string,string>()
        {
            {"UID","ID_RB3466"},
            {"MenuGroup","ID_RB3562"},
            {"ToolbarId","ID_RB3563"},
            {"Orientation","ID_RB3490"},
            {"TabId","ID_RB3565"},
            {"Show","ID_RB3491"},
            {"IsActive","ID_RB3566"},
            {"StartOn","ID_RB3467"},
            {"ScrollBars","ID_RB3468"},
            {"ScreenMenus","ID_RB3564"},
            {"NavigationBar","ID_RB3470"},
            {"MenuBar","ID_RB3471"},
            {"LayoutModelTabs","ID_RB3472"},
            {"DefaultWorkspace","ID_RB3473"},
            {	"PanelId",	"ID_RB3489"	},
            {	"xval",	"ID_RB3567"	},
            {	"yval",	"ID_RB3568"	},
            {	"FloatingGroup",	"ID_RB3569"	},
            {	"FloatingOrder",	"ID_RB3570"	},
            {	"FloatingOrientation",	"ID_RB3571"	},
            {	"PanelResizeOrder",	"ID_RB3492"	},
            {	"Command",	"ID_RB3479"	},
            {	"Name",	"ID_RB3462"	},
            {	"HelpString",	"ID_RB3463"	},
            {	"SmallImage",	"ID_RB3464"	},
            {	"LargeImage",	"ID_RB3465"	},
            {	"Id",	"ID_RB3477"	},
            {	"Text",	"ID_RB3474"	},
            {	"KeyTip",	"ID_RB3475"	},
            {	"MinWidth",	"ID_RB3484"	},
            {	"Alias",	"ID_RB3476"	},
            {	"DisplayType",	"ID_RB3488"	},
            {	"CommandID",	"ID_RB3479"	},
            {	"StatusBar",	"ID_RB3469"	},
            {	"Behavior",	"ID_RB3485"	},
            {	"ListStyle",	"ID_RB3486"	},
            {	"ButtonStyle",	"ID_RB3478"	},
            {	"Grouping",	"ID_RB3487"	},
            {	"MenuMacroID",	"ID_RB3466"	},
            {	"DisplayMode",	"ID_RB3491"	},
           {"SeparatorStyle",""},	
            {	"CommandName",	"ID_RB3833"	},
        };
    }

    public class ZwObjectPropertes
    {
        public Dictionary<string, object> m_properties = new Dictionary<string, object>();
        public object m_object;
        /// <summary>
        /// Keys by the property name, so a second property with the same name makes Dictionary.Add
        /// throw ArgumentException, and a null name throws ArgumentNullException. The stored value
        /// is the ZwPropertyInfo itself.
        /// </summary>
        public void Add(ZwPropertyInfo info)
        {
            m_properties.Add(info.ToString(), info);
        }
    }
    
}
