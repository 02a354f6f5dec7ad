/*
 * Copies a source stream into one named entry of a SharpZipLib ZipOutputStream in fixed-size
 * chunks. The output stream and entry name come from a constructor; the source stream and buffer
 * size can come from the second constructor or the properties. Compress then opens the entry,
 * moves data through a lazily allocated buffer until a short read, closes the entry and drops the
 * buffer. BufferSize can be changed only while no buffer is allocated, that is, before Compress or
 * after it returns.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;

namespace WelroVex
{
    public class DirectBinaryZipCompresser
    {
        private ZipOutputStream m_compresser;
        private string m_entryName;
        private Stream m_streamToCompress;
        private byte[] m_buf;
        /// <summary>
        /// Starts at the 64 KB minimum, so an instance built with the two-argument constructor
        /// reads 65536 bytes per chunk.
        /// </summary>
        private int m_bufSize = sMinBufSize;
        public static readonly int sMaxBufSize = 1024 * 1024;
        public static readonly int sMinBufSize = 64 * 1024;


        public DirectBinaryZipCompresser(ZipOutputStream compresser, string entryName)
        {
            m_compresser = compresser;
            this.EntryName = entryName;
        }

        public DirectBinaryZipCompresser(ZipOutputStream compresser, string entryName, Stream dataToCompress, int bufSize)
        {
            m_compresser = compresser;
            this.EntryName = entryName;
            this.StreamToCompress = dataToCompress;
            this.BufferSize = bufSize;
        }

        public Stream StreamToCompress
        {
            get
            {
                return this.m_streamToCompress;
            }
            set
            {
                this.m_streamToCompress = value;
            }
        }

        public string EntryName
        {
            get
            {
                return m_entryName;
            }
            set
            {
                m_entryName = value;
            }
        }

        public int BufferSize
        {
            get
            {
                return this.m_bufSize;
            }
            set
            {
                // Reads pass BufferSize as the length into the existing array, so changing the
                // size after allocation would no longer match the array.
                if (null != this.m_buf)
                    throw new InvalidOperationException("you can not modify the buffer size after the compressing has begun");
                // An equal value is ignored before any clamping.
                if (this.m_bufSize != value)
                {
                    // Values below 64 KB become 65536 and values above 1 MB become 1048576. Others
                    // round up to a multiple of 64 KB: 100000 gives ((100000 + 65535) / 65536) *
                    // 65536 = 2 * 65536 = 131072.
                    if (value < DirectBinaryZipCompresser.sMinBufSize)
                        value = DirectBinaryZipCompresser.sMinBufSize;
                    else if (value > DirectBinaryZipCompresser.sMaxBufSize)
                        value = DirectBinaryZipCompresser.sMaxBufSize;
                    else
                        value = ((value + DirectBinaryZipCompresser.sMinBufSize - 1) / DirectBinaryZipCompresser.sMinBufSize) * DirectBinaryZipCompresser.sMinBufSize;
                    this.m_bufSize = value;
                }
            }
        }

        protected byte[] Buffer
        {
            get
            {
                // Allocated on first access with the BufferSize in force at that moment, and kept
                // until Compress clears it.
                if (null == this.m_buf)
                    this.m_buf = new byte[this.BufferSize];
                return this.m_buf;
            }
        }
        
        public virtual void Compress()
        {
            // A null source stream makes Compress a no-op, and no entry is added to the archive.
            if (null == this.m_streamToCompress)
                return;
            if (null == m_compresser)
                throw new ZwBase.LogicalException(GetType().FullName, "Compress", "zip output stream object must not be null before compressing");
            if (string.IsNullOrEmpty(this.EntryName))
                throw new ZwBase.LogicalException(GetType().FullName, "Compress", "you must specify a valid entry name before compressing");
            // Every Write below lands in this entry until CloseEntry.
            this.m_compresser.PutNextEntry(new ZipEntry(this.EntryName));
            
            BinaryReader reader = new BinaryReader(this.m_streamToCompress);
            // readSize is seeded with BufferSize so the loop body runs at least once.
            int readSize = this.BufferSize;
            // The loop continues while a read fills the whole buffer. With a 64 KB buffer and
            // 150000 source bytes it reads 65536, 65536 and then 18928, and stops. A source that
            // is an exact multiple of the buffer ends with one zero-length read and write.
            while (readSize >= this.BufferSize)
            {
                readSize = reader.Read(Buffer, 0, this.BufferSize);
                m_compresser.Write(Buffer, 0, readSize);
            }

            m_compresser.CloseEntry();
            // Releasing the buffer unlocks BufferSize, so the instance can be reused with another
            // stream and size.
            this.m_buf = null;
        }

    }
}
