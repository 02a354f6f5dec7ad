namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// The kind of map image a geomap shows, as the native geomap numbers it.
    /// </summary>
    [Runtime.Wrapper("ZcGeoMapType")]
    public enum GeomapType
    {
    }

    /// <summary>
    /// The resolution of a geomap's image, as the native geomap numbers it.
    /// </summary>
    [Runtime.Wrapper("ZcGeoMapResolution")]
    public enum GeomapResolution
    {
    }
}
