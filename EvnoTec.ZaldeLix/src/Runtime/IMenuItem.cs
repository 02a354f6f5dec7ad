namespace EvnoTec.ZaldeLix.Runtime
{
    /// <summary>An item of a context menu that a grip offers (GripData.OnRightClick).</summary>
    public interface IMenuItem
    {
    }
}
