namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// An entity or selection set name of the native selection functions: two 64-bit words.
    /// </summary>
    public struct AdsName
    {
        internal long name1;
        internal long name2;
    }
}
