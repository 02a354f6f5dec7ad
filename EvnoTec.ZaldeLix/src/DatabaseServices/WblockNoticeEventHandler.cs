namespace EvnoTec.ZaldeLix.DatabaseServices
{
    // Summary:
    //     Represents the method that allows a given selection set to be persisted to an external drawing file.
    public delegate void WblockNoticeEventHandler(object sender, WblockNoticeEventArgs e);
}
