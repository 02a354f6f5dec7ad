namespace EvnoTec.ZaldeLix.DatabaseServices.Internal
{
    /// <summary>
    /// Zero means the compare failed. A history-only result should not be treated as a mismatch
    /// error, because an object may have no history.
    /// </summary>
    public enum CompareReturnStatus
    {
        //
        // Summary:
        //     The compare was unsuccessful.
        UnableToCompare = 0,
        //
        // Summary:
        //     If your compare relied on history information only. Since it's possible that an
        //     object will have no history events, you should not treat it as an error
        //     for an object's history not to match.
        HistoryCompare = 1,
        //
        // Summary:
        //     If your compare included a raw data comparison.
        RawBinaryCompare = 2
    }
}
