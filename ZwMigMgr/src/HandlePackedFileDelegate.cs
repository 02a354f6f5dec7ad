using ZalraTia;

namespace ZwMigMgr
{
    // Define the delegate type. 
    public delegate void HandlePackedFileDelegate(Element valElm, bool bIsFileName, string originalDir, string finalDir);
}
