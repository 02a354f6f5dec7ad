/*
 * Extended light shapes linear, rectangle, disk, cylinder and sphere, as 0 to 4.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
    public enum ExtendedLightShape
    {
        Linear = 0,
        Rectangle = 1,
        Disk = 2,
        Cylinder = 3,
        Sphere = 4
    }
}
