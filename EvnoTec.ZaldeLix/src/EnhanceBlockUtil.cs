/*
 * Holds a block parameter type enum and a helper that turns a short type code into another short
 * through a native lookup.
 */
using System.Linq;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;

public class EnhanceBlockUtil
{
    #region BlockParameterType enum

    /// <summary>
    /// Apart from the first four members, each value leaves a remainder of 1 or 4 when divided by
    /// 8, equal to LegacyParameter or ConstraintParameter; Flip is 57 = 7*8 + 1.
    /// </summary>
    public enum BlockParameterType
    {
        Unknown = 0,
        LegacyParameter = 1,
        UserParameter = 2,
        ConstraintParameter = 4,
        Point = 9,
        Linear = 17,
        Polar = 25,
        XY = 33,
        Rotation = 41,
        Alignment = 49,
        Flip = 57,
        Visibility = 65,
        Lookup = 73,
        BasePoint = 81,
        AlignedConstraint = 28,
        HorizontalConstraint = 12,
        VerticalConstraint = 20,
        AngularConstraint = 36,
        RadialConstraint = 44,
        DiametricConstraint = 52
    }

    #endregion

    public static short EvalVariantTypeToDwgDataType(short varType)
    {
        return (short)Module1.zcdbGroupCodeToType(varType);
    }
}
