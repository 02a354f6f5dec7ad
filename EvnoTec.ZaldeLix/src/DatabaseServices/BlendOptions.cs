using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// How a blend surface is made: its drive mode, the plane it may keep to, its quality and
    /// whether it is simplified or made solid. A copy holds the same settings.
    /// </summary>
    public sealed class BlendOptions
    {
        public enum DriveModeType
        {
        }

        public BlendOptions()
        {
        }

        public BlendOptions(BlendOptions other)
        {
            DriveMode = other.DriveMode;
            CoplanarDirection = other.CoplanarDirection;
            CoplanarPoint = other.CoplanarPoint;
            Quality = other.Quality;
            Solid = other.Solid;
            Simplify = other.Simplify;
        }

        public DriveModeType DriveMode { get; }

        public Vector3d? CoplanarDirection { get; }

        public Point3d? CoplanarPoint { get; }

        public uint Quality { get; }

        public bool Solid { get; }

        public bool Simplify { get; }
    }
}
