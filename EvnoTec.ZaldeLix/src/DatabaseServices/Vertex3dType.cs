namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// Summary:
    ///     Specifies the supported vertex types of a Polyline3d vertex.
    public enum Vertex3dType
    {
        /// <summary>
        /// Zero is a simple vertex, so a default-initialised value reads as SimpleVertex.
        /// </summary>
        SimpleVertex = 0,
        ControlVertex = 1,
        FitVertex = 2
    }
}
