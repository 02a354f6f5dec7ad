/*
 * Reads, appends and strips a 16-byte trailer at the end of a stream: 8 marker bytes followed by a
 * DateTime.ToBinary value stored low byte first. Reading seeks to Length - 16, checks the marker
 * and caches the decoded value. HasTimeStamp also requires the date to fall after a fixed cutoff
 * and no more than a day past the current UTC time. AddTimeStamp appends a trailer only when no
 * valid one exists, and RemoveTimeStamp cuts it off with SetLength. The two static WriteTo helpers
 * copy a whole source stream into a target, then add or remove the trailer on the target. These
 * methods leave the stream position wherever their last seek, read or write put it.
 */
using System;
using System.Linq;
using System.IO;

namespace WelroVex
{
    /// <summary>
    /// Used to add timestamp to stream, or remove timestamp from the stream
    /// </summary>
    class ZCSTimeStampHelper
    {
        private Stream m_stream;
        /// <summary>
        /// Cached stamp. Zero means not read yet or read failed, so a failed read is tried again on
        /// the next access.
        /// </summary>
        private long m_stamp = 0L;
        private static readonly byte[] sZCADStampMark = new byte[]
        {
            (byte)'Z', (byte)'C', (byte)'A', (byte)'D', (byte)'M', (byte)'a', (byte)'r', (byte)'k'
        };
        private static readonly int sZCADStampMarkLen = sZCADStampMark.Length;
        /// <summary>
        /// Stamps dated on or before this cutoff are not treated as valid.
        /// </summary>
        private static readonly DateTime sCheckDate = new DateTime(2013, 7, 1);

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="stream"></param>
        public ZCSTimeStampHelper(Stream stream)
        {
            m_stream = stream;
        }

        /// <summary>
        /// Whether the stream has time stamp.
        /// </summary>
        public bool HasTimeStamp
        {
            get
            {
                DateTime? stampTime = TimeStampDate;
                if (!stampTime.HasValue)
                    return false;
                DateTime theTime = stampTime.Value;
                // The upper bound allows up to one day past the current UTC time. A date outside
                // this window counts as no stamp even when the marker matched.
                if (theTime > sCheckDate && theTime <= DateTime.UtcNow.AddDays(1))
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Return the time stamp 64 bits
        /// </summary>
        public long TimeStamp
        {
            get
            {
                // Once a non-zero value is cached, it is never read from the stream again by this
                // instance.
                if (0L == m_stamp)
                {
                    m_stamp = GetTimeStamp();
                }
                return m_stamp;
            }
        }

        public DateTime? TimeStampDate
        {
            get
            {
                try
                {
                    // DateTime.FromBinary throws ArgumentException for values outside the DateTime
                    // range. That case, and a too-short stream making the seek in GetTimeStamp
                    // throw, both become null here.
                    if (0L != TimeStamp)
                    {
                        return DateTime.FromBinary(TimeStamp);
                    }
                    else
                        return null;
                }
                catch (System.Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Convert 8 bytes (low byte first) to a 64 bits integer
        /// </summary>
        /// <param name="bin"></param>
        /// <returns></returns>
        protected static Int64 ConvertToLong(Byte[] bin)
        {
            // Anything other than exactly 8 bytes yields 0, the same value that means no stamp.
            // Example: {0x01, 0x02, 0, 0, 0, 0, 0, 0} gives 0x0201 = 513.
            if (null == bin || 8 != bin.Length)
                return 0L;
            UInt64 ret = 0;
            for (int i = 0; i < 8; i++)
            {
                UInt64 tmp = bin[i];
                UInt64 tmp_ = 0xff & tmp;
                tmp_ <<= i * 8;
                ret += tmp_;
            }
            return (Int64)ret;
        }

        protected static bool ConvertToBytes(Int64 value, byte[] bin)
        {
            // Inverse of ConvertToLong: 513 fills bin with 0x01, 0x02 and six zeros. A longer
            // array is accepted, and only its first 8 bytes are written.
            if (null == bin || bin.Length < 8)
                return false;
            UInt64 lValue = (UInt64)value;
            for (int i = 0; i < 8; i++)
            {
                UInt64 tmp = 0xff & (lValue >> i * 8);
                bin[i] = (byte)tmp;
            }
            return true;
        }

        /// <summary>
        /// 获得时间戳, 为零表示失败
        /// </summary>
        protected Int64 GetTimeStamp()
        {
            /// 如果流已经没有这定位功能，返回零
            if (null == m_stream || !m_stream.CanSeek)
                return 0L;
            /// 查找标记字符段，查找出错返回0
            Int64 originalLen = m_stream.Length;
            // 16 bytes: the 8-byte marker plus the 8-byte value. A stream shorter than that gives
            // a negative pos, and the Seek below then throws rather than returning 0.
            int stampLen = sZCADStampMarkLen + 8;
            Int64 pos = originalLen - stampLen;
            byte[] allBin = new byte[stampLen];
            /// 重定位失败
            if (pos != m_stream.Seek(pos, SeekOrigin.Begin))
                return 0L;
            /// 读取失败返回零
            if (stampLen != m_stream.Read(allBin, 0, stampLen))
                return 0L;
            /// Check whether the marking sting"ZCADMark" is at right place
            int i;
            // The marker must fill the first 8 trailer bytes exactly; a single mismatch means no
            // stamp.
            for (i = 0; i < sZCADStampMarkLen; i++)
            {
                if (allBin[i] != sZCADStampMark[i])
                {
                    allBin = null;
                    return 0L;
                }
            }
            byte[] stampBin = new byte[8];
            for (i = 0; i < 8; i++)
            {
                stampBin[i] = allBin[i + sZCADStampMarkLen];
            }
            Int64 ret = ConvertToLong(stampBin);
            allBin = null;
            stampBin = null;
            return ret;
        }

        /// <summary>
        /// Must seek back to beginning
        /// </summary>
        public DateTime? AddTimeStamp(DateTime time)
        {
            // An existing valid stamp is kept and returned, and no second trailer is appended.
            if (HasTimeStamp)
            {
                /// 如果已经有时间戳存在，将不会添加时间戳
                return TimeStampDate;
            }
            ForceAddTimeStamp(time);
            return TimeStampDate;
        }

        /// <summary>
        /// 强制添加时间戳
        /// </summary>
        /// <param name="time"></param>
        public void ForceAddTimeStamp(DateTime time)
        {
            // A read-only or non-seekable stream is left untouched without any signal; a caller
            // can only notice through the TimeStampDate that AddTimeStamp returns.
            if (null == m_stream || !m_stream.CanWrite || !m_stream.CanSeek)
                return;
            Int64 oldLen = m_stream.Length;
            Int64 stampVal = time.ToBinary();  /// 获得时间对应的64位整数
            byte[] stampBin = new byte[8];
            if (!ConvertToBytes(stampVal, stampBin))
                return;
            /// 先形成字节序列
            int append = sZCADStampMarkLen + 8;
            byte[] all = new byte[append];
            int i, j;
            for (i = 0; i < sZCADStampMarkLen; i++)
            {
                all[i] = sZCADStampMark[i];
            }
            for (j = sZCADStampMarkLen; j < append; j++)
            {
                all[j] = stampBin[j - sZCADStampMarkLen];
            }
            /// 定位到文件尾部，然后添加时间戳字符序列
            try
            {
                // Writes only when seeking to the end lands at the length read earlier. Write
                // failures are swallowed.
                if (oldLen == m_stream.Seek(0, SeekOrigin.End))
                {
                    m_stream.Write(all, 0, append);
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Must seek back to beginning
        /// </summary>
        public DateTime? RemoveTimeStamp()
        {
            /// 如果指针已经失效，说明已经无法去除时间戳
            if (null == m_stream)
                return null;
            /// 如果时间戳不存在，不作操做
            if (!HasTimeStamp)
                return null;
            /// 先获得时间戳
            DateTime? ret = TimeStampDate;
            /// 然后缩小流长度
            Int64 len = m_stream.Length - (sZCADStampMarkLen + 8);
            // len cannot be negative once HasTimeStamp has succeeded, since that needed 16
            // readable trailer bytes. SetLength needs a writable, seekable stream and is not
            // guarded here.
            if (len < 0)
                return null;
            m_stream.SetLength(len);
            return ret;
        }

        /// <summary>
        /// 移动stream内容，写入到目标流中
        /// </summary>
        /// <param name="srcStream"></param>
        /// <param name="destStream"></param>
        /// <returns></returns>
        protected static bool StreamMove(Stream srcStream, Stream destStream)
        {
            if (null == srcStream || null == destStream)
                return false;
            // The source must be seekable because it is rewound to the start. The target needs to
            // seek only when it is not already at position 0.
            if (!srcStream.CanRead || !srcStream.CanSeek
                || !destStream.CanWrite || (0L != destStream.Position && !destStream.CanSeek))
            {
                return false;
            }
            byte[] all = new byte[1024];
            try
            {
                if (0L != srcStream.Seek(0L, SeekOrigin.Begin))
                {
                    return false;
                }
                // Target bytes are written from position 0 onward, and nothing is truncated first.
                if (0L != destStream.Position && 0L != destStream.Seek(0L, SeekOrigin.Begin))
                {
                    return false;
                }
                int len = 0;
                // Copies in 1 KB blocks and stops after the first short read. For example, a
                // 2500-byte file is read as 1024, 1024 and 452 bytes, and the 452-byte read ends
                // the loop.
                do
                {
                    len = srcStream.Read(all, 0, 1024);
                    if (0 == len)
                        break;
                    destStream.Write(all, 0, len);
                }
                while (len >= 1024);
                return true;
            }
            catch (System.Exception)
            { }
            finally
            {
                all = null;
            }
            return false;
        }

        /// <summary>
        /// 获得srcStream的内容，写入writeTo, 且在writeTo中写入时间戳
        /// </summary>
        /// <param name="srcStream"></param>
        /// <param name="writeTo"></param>
        /// <returns></returns>
        public static DateTime? AddTimeStampAndWriteTo(Stream srcStream, DateTime time, Stream writeTo)
        {
            if (null == srcStream || null == writeTo)
                return null;
            if (!srcStream.CanRead || !(writeTo.CanWrite && writeTo.CanSeek) )
            {
                return null;
            }
            /// 如果srcstream已经有时间戳，则返回null
            ZCSTimeStampHelper srcStampHelper = new ZCSTimeStampHelper(srcStream);
            // A source that already has a valid stamp is refused with null, so stamps are never
            // stacked. A non-seekable source reports no stamp here and is then rejected by
            // StreamMove.
            if(srcStampHelper.HasTimeStamp)
                return null;

            /// Move stream
            if(!StreamMove(srcStream, writeTo))
                return null;

            /// Add time stamp
            ZCSTimeStampHelper targetSsitem= new ZCSTimeStampHelper(writeTo);
            // Returns the date of the appended stamp, read back from the target.
            return targetSsitem.AddTimeStamp(time);
        }

        /// <summary>
        /// 获得srcStream的内容，写入writeTo, 且在writeTo中去除时间戳
        /// </summary>
        /// <param name="srcStream"></param>
        /// <param name="writeTo"></param>
        /// <returns></returns>
        public static DateTime? RemoveTimeStampAndWriteTo(Stream srcStream, Stream writeTo)
        {
            if (null == srcStream || null == writeTo)
                return null;
            if (!srcStream.CanRead || !(writeTo.CanWrite && writeTo.CanSeek))
            {
                return null;
            }
            /// 如果srcstream还没有时间戳，则返回null
            ZCSTimeStampHelper srcSmpItem = new ZCSTimeStampHelper(srcStream);
            // Only a stamped source is accepted. The whole source, trailer included, is copied,
            // and then the trailer is cut from the target; the source is left unchanged.
            if (!srcSmpItem.HasTimeStamp)
                return null;

            /// Move stream
            if (!StreamMove(srcStream, writeTo))
                return null;

            /// Remove time stamp
            ZCSTimeStampHelper targetSsitem = new ZCSTimeStampHelper(writeTo);
            // Returns the date that was removed.
            return targetSsitem.RemoveTimeStamp();
        }
    }
}
