/*
 * Extracts one named entry from a ZipInputStream into a stream the caller supplies. Decompress
 * checks its inputs and advances the zip stream entry by entry until a name matches. It then
 * copies the entry's bytes into the target through a lazily allocated buffer. Finally it drops the
 * buffer, so BufferSize may be set again before the next use.
 */
using System;
using System.Linq;
using ZwBase;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;

namespace WelroVex {
	public class DirectBinaryZipDecompresser {
		public static readonly int sMaxBufSize = 1024 * 1024;
		public static readonly int sMinBufSize = 1024 * 64;

		private ZipInputStream m_compresser;
		private string m_entryName;
		private Stream m_streamToDecompress;

		private byte[] m_buf;
		private int m_bufSize = sMinBufSize;

		public DirectBinaryZipDecompresser( ZipInputStream compresser, string entryName ) {
			this.m_compresser = compresser;
			this.EntryName = entryName;
		}

		public DirectBinaryZipDecompresser( ZipInputStream compresser, string entryName, Stream dataToDecompress, int bufSize ) {
			this.m_compresser = compresser;
			this.EntryName = entryName;

			this.m_streamToDecompress = dataToDecompress;

			this.BufferSize = bufSize;
		}

		/// <summary>
		/// Despite its name, this is the destination stream: Decompress writes the extracted bytes
		/// into it, and does nothing at all while it is null.
		/// </summary>
		public Stream StreamToCompress {
			get { return m_streamToDecompress; }
			set { m_streamToDecompress = value; }
		}

		public string EntryName {
			get { return m_entryName; }
			set { m_entryName = value; }
		}

		public int BufferSize {
			get { return m_bufSize; }
			set {
				//no allowed to modify the buffer size
				if( null != this.m_buf ) {
					throw new InvalidOperationException( "you can not modify the buffer size after the compressing has begun" );
				}

				if( m_bufSize != value ) {
					if( value < sMinBufSize ) {
						value = sMinBufSize;
					}
					else if( value > sMaxBufSize ) {
						value = sMaxBufSize;
					}
					else {
						// Rounds into a multiple of sMinBufSize. For example, 100000 gives (100000
						// + 65536) / 65536 = 2 blocks, so the size is 131072.
						value = ( value + sMinBufSize ) / sMinBufSize * sMinBufSize;
					}

					m_bufSize = value;
				}
			}
		}

		protected byte[] Buffer {
			get {
				// Allocated on first use with the size current at that moment; until Decompress
				// clears it, BufferSize rejects any change.
				if( null == m_buf ) {
					m_buf = new byte[this.BufferSize];
				}

				return m_buf;
			}
		}

		public virtual void Decompress() {
			//nothing to do
			if( null == this.m_streamToDecompress ) {
				return;
			}

			if( null == this.m_compresser ) {
				throw new LogicalException( this.GetType().FullName, "Decompress", "zip input stream object must not be null before decompressing" );
			}

			if( string.IsNullOrEmpty( this.m_entryName ) ) {
				throw new LogicalException( this.GetType().FullName, "Decompress", "you must specify a valid entry name before decompressing" );
			}

			ZipEntry e = null;
			//find the entry pointing to the inputting data
			while( null != ( e = this.m_compresser.GetNextEntry() ) ) {
				if( e.Name == this.m_entryName ) {
					break;
				}
			}

			// GetNextEntry returns null once the archive is exhausted, so null here means no entry
			// had an exactly equal, case-sensitive name.
			if( null == e ) {
				throw new LogicalException( this.GetType().FullName, "Decompress", "entry was not found in the zip package" );
			}

			// GetNextEntry leaves the stream at the start of the entry's data.
			BinaryWriter writer = new BinaryWriter( m_streamToDecompress );

			//read buffers from zip input stream and write data to data stream
			int readLen = this.BufferSize;
			// Keeps going while each Read fills the whole buffer and ends after the first shorter
			// read, such as zero bytes at the end of the entry; that last partial chunk is still
			// written.
			while( readLen >= this.BufferSize ) {
				readLen = this.m_compresser.Read( this.Buffer, 0, this.BufferSize );
				writer.Write( this.Buffer, 0, readLen );
			}

			//self reset buffer, ready for reuse one entry in the future
			this.m_buf = null;
		}
	}
}
