/*
 * Aggregates transfer progress reports into shared static counters and, every five seconds on a
 * timer, publishes a line with overall and per-period byte counts and a rate. Reports arrive
 * through Handle and are summed per file id in a dictionary. A file's entry, and its size, leave
 * the totals once its accumulated bytes reach that size. Show reads the period counter and resets
 * it on each timer tick.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace ZalvaVia.Info
{
    public class TransferInformationFormatter : ISyncInfoHandle
    {
        #region imp

        private const int _presentPeriod = 5;//unit second
        private static Dictionary<string, TransferInformation> dict = new Dictionary<string, TransferInformation>();
        /// <summary>
        /// The static timer starts with a five second due time; creating the instance moves its
        /// first tick to immediately.
        /// </summary>
        private static Timer timer = new Timer(Show, null, TimeSpan.FromSeconds(_presentPeriod), TimeSpan.FromSeconds(_presentPeriod));
        private static long _periodTransfered = 0L;
        private static long _totalTransfered = 0L;
        private static long _totalSize = 0L;

        protected TransferInformationFormatter()
        {
            timer.Change(0, (int)TimeSpan.FromSeconds(_presentPeriod).TotalMilliseconds);
        }

        private static TransferInformationFormatter _instance = null;
        public static TransferInformationFormatter Instance()
        {
            if (_instance == null)
            {
                _instance = new TransferInformationFormatter();
            }
            return _instance;
        }
        /// <summary>
        /// Objects that are not TransferInformation become null and are ignored by AddInfo.
        /// </summary>
        public void Handle(object o)
        {
            AddInfo(o as TransferInformation);
        }
        #endregion
        private void AddInfo(TransferInformation info)
        {
            if (info == null)
            {
                return;
            }

            if (!dict.ContainsKey(info._fileId))
            {
                dict.Add(info._fileId, new TransferInformation(info._fileId, 0L, 0L, info._isDownload));
                _totalSize += info._totalSize;
            }

            // Each report's _transfered is an increment: id "a" of size 100 sending 60 then 40
            // reaches 100, so its entry is removed and both totals drop back by 100.
            _periodTransfered += info._transfered;
            dict[info._fileId]._transfered += info._transfered;
            _totalTransfered += info._transfered;

            //if download is complete,remove the information
            if (info._totalSize <= dict[info._fileId]._transfered)
            {
                dict.Remove(info._fileId);
                _totalTransfered -= info._totalSize;
                _totalSize -= info._totalSize;
            }
        }

        private static void Show(object o)
        {
            // Nothing is published for a period with no bytes; otherwise the rate is that period's
            // bytes over five seconds, e.g. 10 MiB gives 2 MiB/s, and then the period counter
            // resets.
            if (0L != _periodTransfered)
            {
                string s = string.Format("totalTransfer:{0}byte,transfered:{1}byte,totalSize:{2}byte,rate:{3}byte/s",
                    Transfer(_totalTransfered), Transfer(_periodTransfered), Transfer(_totalSize), Transfer(_periodTransfered / _presentPeriod));
                SyncInformation si = new SyncInformation(s, EventID.Display);
                si.Handle(null);
                _periodTransfered = 0L;
            }
        }

        private static string Transfer(long input)
        {
            // Units switch only above each power of two, so exactly 1024 prints as 1024 while 1025
            // prints in K.
            if (input > (1 << 30))
            {
                return string.Format("{0:F}G", (input / Math.Pow(2, 30)));
            }

            if (input > (1 << 20))
            {
                return string.Format("{0:F}M", (input / Math.Pow(2, 20)));
            }

            if (input > (1 << 10))
            {
                return string.Format("{0:F}K", (input / Math.Pow(2, 10)));
            }

            return string.Format("{0}", input);
        }
    }
}
