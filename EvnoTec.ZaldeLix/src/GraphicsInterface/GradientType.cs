/*
 * Gradient fill shapes 0 to 8. Each Inv variant has its own number rather than a bit added to its
 * base shape: Spherical is 3 but InvSpherical is 6.
 */
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    [Wrapper("ZcGiGradientFill::HatchGradientType")]
    public enum GradientType
    {
        Linear = 0,
        Cylinder = 1,
        InvCylinder = 2,
        Spherical = 3,
        Hemispherical = 4,
        Curved = 5,
        InvSpherical = 6,
        InvHemispherical = 7,
        InvCurved = 8
    }
}
