/*
 * Does the reverse of the file compressor for extraction. The target path is validated when it is
 * set. Decompress creates that file through File.CreateFile, makes it the stream the base class
 * writes the entry into, runs the base extraction and then closes it.
 */
using ZwBase;
using ZwWinBase.FileSystem;

namespace WelroVex {
	public class DirectBinaryFileZipDecompresser : DirectBinaryZipDecompresser {
		private string m_fileName;

		public DirectBinaryFileZipDecompresser( ICSharpCode.SharpZipLib.Zip.ZipInputStream compresser, string entryName ) :
			base( compresser, entryName ) {
		}

		public DirectBinaryFileZipDecompresser( ICSharpCode.SharpZipLib.Zip.ZipInputStream compresser, string entryName, string fileName, int bufSize ) :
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

		public override void Decompress() {
			this.StreamToCompress = File.CreateFile( this.FileName );

			base.Decompress();

			this.StreamToCompress.Close();
		}
	}
}
