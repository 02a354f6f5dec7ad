/*
 * Holds numeric string-resource IDs as public uint constants on AppRes, one per user-facing text.
 * The values rise from 142 to 242 in declaration order, with gaps. From 180 up, the entity-type
 * constants have the same values as the literal numbers that objtype_change passes to
 * FromZRX.LoadRes. That method uses the numbers directly, not these constants, so renumbering an
 * entry here means editing that call as well.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Compatibility.VB6;

public class AppRes
{
    /// <summary>
    /// IDS_OK and IDS_Cancel take 142 and 143. No constant uses 144 or 145, so the next one starts
    /// at 146.
    /// </summary>
    public const uint IDS_OK = 142;
    public const uint IDS_Cancel = 143;
    /// <summary>
    /// 146 through 153 run without gaps, one ID per name from IDS_SMS_Object_Type to
    /// IDS_SMS_Xref_Name.
    /// </summary>
    public const uint IDS_SMS_Object_Type = 146;
    public const uint IDS_SMS_Color = 147;
    public const uint IDS_SMS_Layer = 148;
    public const uint IDS_SMS_Line_Type = 149;
    public const uint IDS_SMS_LineWeight = 150;
    public const uint IDS_SMS_Block_Name = 151;
    public const uint IDS_SMS_Image_Name = 152;
    public const uint IDS_SMS_Xref_Name = 153;
    /// <summary>
    /// IDS_SMS_found_0 (154) and IDS_SMS_found (156) are separate IDs, with IDS_SMS_Object_selected
    /// between them, so using one in place of the other picks a different resource.
    /// </summary>
    public const uint IDS_SMS_found_0 = 154;
    public const uint IDS_SMS_Object_selected = 155;
    public const uint IDS_SMS_found = 156;
    public const uint IDS_SMS_Select_all_filters = 157;
    public const uint IDS_SMS_Clear_all_filters = 158;
    public const uint IDS_SMS_Reload_filters = 159;
    public const uint IDS_SMS_Select_similar_object = 160;
    public const uint IDS_SMS_Similar_objects_settings = 161;
    public const uint IDS_SMS_Help = 162;
    public const uint IDS_SMS_Select_Similar_Settings = 163;
    public const uint IDS_SMS_Select_All = 164;
    public const uint IDS_SMS_Clear_All = 165;
    /// <summary>
    /// IDS_SMS_LInetype (166) is a different ID from IDS_SMS_Line_Type (149), even though the two
    /// names differ only in case and underscores; choose by value, not by name.
    /// </summary>
    public const uint IDS_SMS_LInetype = 166;
    public const uint IDS_SMS_LineType_scale = 167;
    public const uint IDS_SMS_Plot_style = 168;
    public const uint IDS_SMS_Object_Style = 169;
    public const uint IDS_SMS_Name = 170;
    public const uint IDS_SMS_List_of_Options = 171;
    /// <summary>
    /// After 172 the values skip to 175 for IDS_SMS_CMDNAME and then to 177. No constant uses 173,
    /// 174 or 176.
    /// </summary>
    public const uint IDS_SMS_Smart_Selection = 172;
    public const uint IDS_SMS_CMDNAME = 175;
    /// <summary>
    /// 177 to 179 sit just below the block of entity-type IDs that starts at 180.
    /// </summary>
    public const uint IDS_SMS_External_Reference = 177;
    public const uint IDS_SMS_Block_Reference = 178;
    public const uint IDS_SMS_MInsert_Block = 179;
    /// <summary>
    /// From here on, each value equals the number objtype_change passes for the same entity, e.g.
    /// 180 for "AcDbFace" and 191 for "AcDbRadialDimensionLarge". The Trace entry is 217, after
    /// Text at 216, not beside Solid at 198, and that method also passes 217 for "AcDbTrace".
    /// </summary>
    public const uint IDS_SMS_3D_Face = 180;
    //IDS_SMS_3D_Polyline
    public const uint IDS_SMS_3D_Polyline = 181;
    //IDS_SMS_3D_Solid
    public const uint IDS_SMS_3D_Solid = 182;
    //IDS_SMS_Attribute
    public const uint IDS_SMS_Attribute = 183;
    //IDS_SMS_3_Point_Angular_Dimension
    public const uint IDS_SMS_3_Point_Angular_Dimension = 184;
    //IDS_SMS_Aligned_Dimension
    public const uint IDS_SMS_Aligned_Dimension = 185;
    //IDS_SMS_Angular_Dimension
    public const uint IDS_SMS_Angular_Dimension = 186;
    //IDS_SMS_Arc_Length_Dimension
    public const uint IDS_SMS_Arc_Length_Dimension = 187;
    //IDS_SMS_Diametric_Dimension
    public const uint IDS_SMS_Diametric_Dimension = 188;
    //IDS_SMS_Ordinate_Dimension
    public const uint IDS_SMS_Ordinate_Dimension = 189;
    //IDS_SMS_Radial_Dimension
    public const uint IDS_SMS_Radial_Dimension = 190;
    //IDS_SMS_Jogged_Dimension
    public const uint IDS_SMS_Jogged_Dimension = 191;
    //IDS_SMS_Rotated_Dimension
    public const uint IDS_SMS_Rotated_Dimension = 192;
    //IDS_SMS_Multileader
    public const uint IDS_SMS_Multileader = 193;
    //IDS_SMS_Polyface_Mesh
    public const uint IDS_SMS_Polyface_Mesh = 194;
    //IDS_SMS_2D_Polyline
    public const uint IDS_SMS_2D_Polyline = 195;
    //IDS_SMS_Polygon_Mesh
    public const uint IDS_SMS_Polygon_Mesh = 196;
    //IDS_SMS_Raster_Image
    public const uint IDS_SMS_Raster_Image = 197;
    //IDS_SMS_Solid
    public const uint IDS_SMS_Solid = 198;
    //IDS_SMS_Tolerance
    public const uint IDS_SMS_Tolerance = 199;
    //IDS_SMS_Viewport
    public const uint IDS_SMS_Viewport = 200;
    //IDS_SMS_Arc
    public const uint IDS_SMS_Arc = 201;
    //IDS_SMS_Circle
    public const uint IDS_SMS_Circle = 202;
    //IDS_SMS_Ellipse
    public const uint IDS_SMS_Ellipse = 203;
    //IDS_SMS_Hatch
    public const uint IDS_SMS_Hatch = 204;
    //IDS_SMS_Leader
    public const uint IDS_SMS_Leader = 205;
    //IDS_SMS_Polyline
    public const uint IDS_SMS_Polyline = 206;
    //IDS_SMS_Line
    public const uint IDS_SMS_Line = 207;
    //IDS_SMS_Mline
    public const uint IDS_SMS_Mline = 208;
    //IDS_SMS_MText
    public const uint IDS_SMS_MText = 209;
    //IDS_SMS_Point
    public const uint IDS_SMS_Point = 210;
    //IDS_SMS_Ray
    public const uint IDS_SMS_Ray = 211;
    //IDS_SMS_Region
    public const uint IDS_SMS_Region = 212;
    //IDS_SMS_Shape
    public const uint IDS_SMS_Shape = 213;
    //IDS_SMS_Spline
    public const uint IDS_SMS_Spline = 214;
    //IDS_SMS_Table
    public const uint IDS_SMS_Table = 215;
    //IDS_SMS_Text
    public const uint IDS_SMS_Text = 216;
    //IDS_SMS_Trace
    public const uint IDS_SMS_Trace = 217;
    //IDS_SMS_Xline
    public const uint IDS_SMS_Xline = 218;
    //IDS_SMS_Wipeout
    public const uint IDS_SMS_Wipeout = 219;
    //IDS_SMS_White
    public const uint IDS_SMS_White = 220;
    //IDS_SMS_Red
    public const uint IDS_SMS_Red = 221;
    //IDS_SMS_Yellow
    public const uint IDS_SMS_Yellow = 222;
    //IDS_SMS_Green
    public const uint IDS_SMS_Green = 223;
    //IDS_SMS_Cyan
    public const uint IDS_SMS_Cyan = 224;
    //IDS_SMS_Blue
    public const uint IDS_SMS_Blue = 225;
    //IDS_SMS_Magenta
    public const uint IDS_SMS_Magenta = 226;
    //IDS_SMS_mm
    public const uint IDS_SMS_mm = 227;
    //IDS_SMS_Default
    public const uint IDS_SMS_Default = 228;
    //IDS_SMS_OLE
    public const uint IDS_SMS_OLE = 232;
    //IDS_SMS_Body
    public const uint IDS_SMS_Body = 233;
    //IDS_SMS_ArcAlignedText
    public const uint IDS_SMS_ArcAlignedText = 234;
    //IDS_SMS_SmartVoice
    public const uint IDS_SMS_SmartVoice = 235;
    //IDS_SMS_SELEDITEM
    public const uint IDS_SMS_SELEDITEM = 242;
}
