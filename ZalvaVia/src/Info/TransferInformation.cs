/*
 * Carries one progress report for a transfer: file id, total size, bytes moved and direction. The
 * formatter treats the transferred count as an increment and sums reports per file id.
 */
using System.Linq;
using System.Security.Cryptography;
using ZalvaVia.File;
using ZalvaVia.SyncTask;

namespace ZalvaVia.Info
{
    /// <summary>
    /// transfer bytes from a source to a destination
    /// </summary>
    public class TransferInformation
    {
        public string _fileId;
        public long _totalSize;
        public long _transfered;
        public bool _isDownload;

        public TransferInformation() { }
        public TransferInformation(string id, long total, long transfered, bool isDownload)
        {
            _fileId = id;
            _totalSize = total;
            _transfered = transfered;
            _isDownload = isDownload;
        }
    }
}
