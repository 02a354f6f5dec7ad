/*
 * Adds a file path to the zip compressor. The path is checked by ZwWinBase's ValidateFilePath when
 * it is set. Compress opens that file for reading, makes it the StreamToCompress, runs the base
 * compression and then closes the stream.
 */
using System.IO;
using ZwBase;

namespace WelroVex {
	public class DirectBinaryFileZipCompresser : DirectBinaryZipCompresser {
		private string m_fileName;

		public DirectBinaryFileZipCompresser( ICSharpCode.SharpZipLib.Zip.ZipOutputStream compresser, string entryName ) :
			base( compresser, entryName ) {
		}

		/// <summary>
		/// Gives the base a null stream, because the file itself is opened only in Compress.
		/// </summary>
		public DirectBinaryFileZipCompresser( ICSharpCode.SharpZipLib.Zip.ZipOutputStream compresser, string entryName, string fileName, int bufSize ) :
			base( compresser, entryName, null, bufSize ) {
			this.FileName = fileName;
		}

		public string FileName {
			get { return m_fileName; }
			set {
				ZwWinBase.FileSystem.Path.ValidateFilePath( value );

				m_fileName = value;
			}
		}

		public override void Compress() {
			if( false == File.Exists( this.FileName ) ) {
				throw new FileNotExistsException( this.GetType().FullName, "Compress", this.m_fileName );
			}

			this.StreamToCompress = File.OpenRead( this.FileName );

			base.Compress();

			this.StreamToCompress.Close();
		}
	}
}
