/*
 * Holds one file transfer's progress: id, total bytes, bytes transferred, and direction. Each
 * construction registers TransferInformationFormatter.Instance() for this type, which duplicates
 * do not add again. Handle then dispatches itself to that formatter.
 */
using System;

namespace ZalvaVia.Info
{
    public class TransferInformation : ISyncInfoHandle
    {
        public string _fileId;
        public long _totalSize;
        public long _transfered;
        public bool _isDownload;

        public TransferInformation(string fileId, long totalSize, long transferd, bool isDownload)
        {
            _fileId = fileId;
            _totalSize = totalSize;
            _transfered = transferd;
            _isDownload = isDownload;

            SyncHandleHelper.RegisterHandle(this.GetType(), TransferInformationFormatter.Instance());
        }

        public void Handle(Object o)
        {
            SyncHandleHelper.Handle(this, this);
        }
    }
}
