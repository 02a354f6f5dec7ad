namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// A DXF group code, as the native filers and result buffers take it (the number itself).
    /// </summary>
    [Runtime.Wrapper("ZcDb::DxfCode")]
    public enum DxfCode
    {
    }
}
