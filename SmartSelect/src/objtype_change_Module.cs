/*
 * Turns an entity class name such as "AcDbLine" into the text FromZRX.LoadRes returns for a fixed
 * numeric ID. The result is written back into the by-ref argument and also returned. Names are
 * matched by exact, case-sensitive string equality in one if/else chain, so at most one branch
 * runs. A name outside the chain comes back unchanged, and null matches nothing and is returned as
 * null.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.Compatibility.VB6;

[StandardModule]
internal sealed class objtype_change_Module
{
    public static string objtype_change(ref string change_type)
    {
        string result;
        // The branch is chosen from this copy of the incoming name. change_type itself is replaced
        // only inside the matching branch.
        string objectType = change_type;

        if ((objectType ==  "AcDbFace"))
        {
            // Each branch passes an ID together with an English text. For example, "AcDbFace"
            // passes 180, the value of AppRes.IDS_SMS_3D_Face.
            change_type = FromZRX.LoadRes(180, "3D Face");
        }
        else if ((objectType ==  "AcDb3dPolyline"))
        {
            change_type = FromZRX.LoadRes(181, "3D Polyline");
        }
        else if ((objectType ==  "AcDb3dSolid"))
        {
            change_type = FromZRX.LoadRes(182, "3D Solid");
        }
        else if ((objectType ==  "AcDbAttributeDefinition"))
        {
            change_type = FromZRX.LoadRes(183, "Attribute");
        }
        else if ((objectType ==  "AcDb3PointAngularDimension"))
        {
            change_type = FromZRX.LoadRes(184, "3 Point Angular Dimension");
        }
        else if ((objectType ==  "AcDbAlignedDimension"))
        {
            change_type = FromZRX.LoadRes(185, "Aligned Dimension");
        }
        else if ((objectType ==  "AcDb2LineAngularDimension"))
        {
            // The class name and the text need not look alike: "AcDb2LineAngularDimension" is the
            // name that yields ID 186, "Angular Dimension".
            change_type = FromZRX.LoadRes(186, "Angular Dimension");
        }
        else if ((objectType ==  "AcDbArcDimension"))
        {
            change_type = FromZRX.LoadRes(187, "Arc Length Dimension");
        }
        else if ((objectType ==  "AcDbDiametricDimension"))
        {
            change_type = FromZRX.LoadRes(188, "Diametric Dimension");
        }
        else if ((objectType ==  "AcDbOrdinateDimension"))
        {
            change_type = FromZRX.LoadRes(189, "Ordinate Dimension");
        }
        else if ((objectType ==  "AcDbRadialDimension"))
        {
            change_type = FromZRX.LoadRes(190, "Radial Dimension");
        }
        else if ((objectType ==  "AcDbRadialDimensionLarge"))
        {
            // Exact matching keeps "AcDbRadialDimensionLarge" apart from "AcDbRadialDimension".
            // The Large name gets 191 ("Jogged Dimension"), not 190.
            change_type = FromZRX.LoadRes(191, "Jogged Dimension");
        }
        else if ((objectType ==  "AcDbRotatedDimension"))
        {
            change_type = FromZRX.LoadRes(192, "Rotated Dimension");
        }
        else if ((objectType ==  "AcDbMLeader"))
        {
            change_type = FromZRX.LoadRes(193, "Multileader");
        }
        else if ((objectType ==  "AcDbPolyFaceMesh"))
        {
            change_type = FromZRX.LoadRes(194, "Polyface Mesh");
        }
        else if ((objectType ==  "AcDb2dPolyline"))
        {
            change_type = FromZRX.LoadRes(195, "2D Polyline");
        }
        else if ((objectType ==  "AcDbPolygonMesh"))
        {
            change_type = FromZRX.LoadRes(196, "Polygon Mesh");
        }
        else if ((objectType ==  "AcDbRasterImage"))
        {
            change_type = FromZRX.LoadRes(197, "Raster Image");
        }
        else if ((objectType ==  "AcDbTrace"))
        {
            // "AcDbTrace" uses 217 even though it is tested just before "AcDbSolid" with 198.
            // Every test is an exact match, so the order of the branches never changes a result.
            change_type = FromZRX.LoadRes(217, "Trace");
        }
        else if ((objectType ==  "AcDbSolid"))
        {
            change_type = FromZRX.LoadRes(198, "Solid");
        }
        else if ((objectType ==  "AcDbFcf"))
        {
            // "AcDbFcf" maps to 199, the value of IDS_SMS_Tolerance.
            change_type = FromZRX.LoadRes(199, "Tolerance");
        }
        else if ((objectType ==  "AcDbViewport"))
        {
            change_type = FromZRX.LoadRes(200, "Viewport");
        }
        else if ((objectType ==  "AcDbArc"))
        {
            change_type = FromZRX.LoadRes(201, "Arc");
        }
        else if ((objectType ==  "AcDbCircle"))
        {
            change_type = FromZRX.LoadRes(202, "Circle");
        }
        else if ((objectType ==  "AcDbEllipse"))
        {
            change_type = FromZRX.LoadRes(203, "Ellipse");
        }
        else if ((objectType ==  "AcDbHatch"))
        {
            change_type = FromZRX.LoadRes(204, "Hatch");
        }
        else if ((objectType ==  "AcDbLeader"))
        {
            change_type = FromZRX.LoadRes(205, "Leader");
        }
        else if ((objectType ==  "AcDbPolyline"))
        {
            change_type = FromZRX.LoadRes(206, "Polyline");
        }
        else if ((objectType ==  "AcDbLine"))
        {
            change_type = FromZRX.LoadRes(207, "Line");
        }
        else if ((objectType ==  "AcDbMline"))
        {
            change_type = FromZRX.LoadRes(208, "Mline");
        }
        else if ((objectType ==  "AcDbMText"))
        {
            change_type = FromZRX.LoadRes(209, "MText");
        }
        else if ((objectType ==  "AcDbPoint"))
        {
            change_type = FromZRX.LoadRes(210, "Point");
        }
        else if ((objectType ==  "AcDbRay"))
        {
            change_type = FromZRX.LoadRes(211, "Ray");
        }
        else if ((objectType ==  "AcDbRegion"))
        {
            change_type = FromZRX.LoadRes(212, "Region");
        }
        else if ((objectType ==  "AcDbShape"))
        {
            change_type = FromZRX.LoadRes(213, "Shape");
        }
        else if ((objectType ==  "AcDbSpline"))
        {
            change_type = FromZRX.LoadRes(214, "Spline");
        }
        else if ((objectType ==  "AcDbTable"))
        {
            change_type = FromZRX.LoadRes(215, "Table");
        }
        else if ((objectType ==  "AcDbText"))
        {
            change_type = FromZRX.LoadRes(216, "Text");
        }
        else if ((objectType ==  "AcDbXline"))
        {
            change_type = FromZRX.LoadRes(218, "Xline");
        }
        else if ((objectType ==  "AcDbWipeout"))
        {
            change_type = FromZRX.LoadRes(219, "Wipeout");
        }
        else if ((objectType ==  "AcDbOle2Frame"))
        {
            // 232 to 235 match IDS_SMS_OLE, IDS_SMS_Body, IDS_SMS_ArcAlignedText and
            // IDS_SMS_SmartVoice, in that order.
            change_type = FromZRX.LoadRes(232, "OLE");
        }
        else if ((objectType ==  "AcDbBody"))
        {
            change_type = FromZRX.LoadRes(233, "Body");
        }
        else if ((objectType ==  "AcDbArcAlignedText"))
        {
            change_type = FromZRX.LoadRes(234, "ArcAlignedText");
        }
        else if ((objectType ==  "ZcDbSmartVoice"))
        {
            // This name starts with "ZcDb" rather than "AcDb" and matches only when passed in
            // exactly that form.
            change_type = FromZRX.LoadRes(235, "SmartVoice");
        }
        else if ((objectType ==  "AcDbZombieEntity"))
        {
            // Unlike every other branch, this one assigns a fixed string without calling LoadRes,
            // so the text does not depend on any resource.
            change_type = "ACAD_PROXY_ENTITY";
        }

        // When no branch matched, change_type still holds the caller's input, so an unknown name,
        // an empty string or null is returned as it came in.
        result = change_type;

        return result;
    }
}
