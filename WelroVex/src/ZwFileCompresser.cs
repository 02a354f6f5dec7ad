/*
 * Writes a zip archive from a list that mixes file paths with folder markers, such as the list
 * ZipDirectory builds. A ">" or "<" entry sets the current folder, and each later file is stored
 * under that folder by its bare file name. The output stream is opened lazily from ZipFileName the
 * first time Compresser is read, and changing ZipFileName closes any stream already open. The
 * static Compress helpers wrap construction, compression and disposal in one call.
 */
using System;
using ZwBase.Metadata;
using ZwBase;
using ZwWinBase.FileSystem;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Path = ZwWinBase.FileSystem.Path;

namespace WelroVex
{
	[ProgramInfo("JohnSample", "0.1")]
	public class ZwFileCompresser : IDisposable
	{
		/// <summary>
		/// The text after either marker replaces the current folder. Example list: "&gt;a",
		/// "&gt;a\b", "x.txt", "&lt;a", "y.txt" stores a\b\x.txt and then a\y.txt, and an exit
		/// marker with an empty path returns to the archive root.
		/// </summary>
		public static readonly string s_folderBegin = ">";
		public static readonly string s_folderEnd = "<";

		/// <summary>
		/// Serves both as the default buffer size and as the minimum that MemoryBufSize will
		/// report.
		/// </summary>
		public static readonly int s_standardBufSize = 65536;

		// ********************************************
		// member variables
		private ZipOutputStream m_compresser;

		private string[] m_fileList;
		private string m_zipFile;
		private bool m_bDeleteFileAfterCompress = false;
		private int m_bufSize = s_standardBufSize;

		private int m_compressLevel = 5;

		// ********************************************
		// constructor
		public ZwFileCompresser(string[] filesToCompress,
								string zipFileName, int compressLevel)
		{
			this.FilesToCompress = filesToCompress;
			this.ZipFileName = zipFileName;
			this.CompressLevel = compressLevel;
		}

		// ********************************************
		// properties
		public string[] FilesToCompress
		{
			get
			{
				return m_fileList;
			}
			set
			{
				m_fileList = value;
			}
		}

		/// <summary>
		/// Requests below the standard size are raised to it: setting 4096 reads back as 65536,
		/// while 131072 is kept as set.
		/// </summary>
		public int MemoryBufSize
		{
			get
			{
				if (m_bufSize <= s_standardBufSize)
				{
					return s_standardBufSize;
				}
				else
				{
					return m_bufSize;
				}
			}
			set
			{
				m_bufSize = value;
			}
		}

		public string ZipFileName
		{
			get
			{
				return m_zipFile;
			}
			set
			{
				// The setter only validates the path; unlike the decompresser's ZipFileName, it
				// does not require the file to exist yet.
				Path.ValidatePath(value);

				m_zipFile = value;
				if (m_compresser != null)
				{
					m_compresser.Close();
				}
				m_compresser = null;
			}
		}

		public int CompressLevel
		{
			get
			{
				return m_compressLevel;
			}
			// The value is clamped to the range 0..9 before Compress passes it to SetLevel: -3
			// becomes 0 and 12 becomes 9.
			set
			{
				// make sure compress level is between 0 and 9
				if (value < 0)
				{
					value = 0;
				}

				if (value > 9)
				{
					value = 9;
				}

				m_compressLevel = value;
			}
		}

		public bool DeleteFilesAfterCompress
		{
			get
			{
				return m_bDeleteFileAfterCompress;
			}
			set
			{
				m_bDeleteFileAfterCompress = value;
			}
		}

		protected ZipOutputStream Compresser
		{
			get
			{
				// the compressing has not start yet!
				if (m_compresser == null)
				{
					if (String.IsNullOrEmpty(ZipFileName))
					{
						throw new InvalidOperationException(
							"you must specify the output zip file name before the compression");
					}

					// Opening the stream creates the output file, so reading this property has a
					// side effect on disk.
					m_compresser = new ZipOutputStream(ZwWinBase.FileSystem.File.CreateFile(ZipFileName, this.MemoryBufSize));
				}
				return m_compresser;
			}
		}

		// ********************************************
		//
		public bool Compress()
		{
			string[] files = this.FilesToCompress;
			// Returns false before touching the output, so no zip file is created for a null or
			// empty list.
			if (files == null || files.Length <= 0)
			{
				return false;
			}

			// set the compress level first
			this.Compresser.SetLevel(this.CompressLevel);

			ZipEntry entry = null;

			string compressFile = null;
			string curFolder = null;
			byte[] buffer = new byte[this.MemoryBufSize];

			foreach (string oneFile in files)
			{
				if (String.IsNullOrEmpty(oneFile))
				{
					continue;
				}

				compressFile = oneFile;

				// now check if this operation has something to do with the folder
				if (compressFile[0] == s_folderBegin[0])
				{
					// TrimStart removes every leading marker character, not only the first one.
					compressFile = compressFile.TrimStart(s_folderBegin[0]);
					curFolder = compressFile;
					continue;
				}
				else if (compressFile[0] == s_folderEnd[0])
				{
					compressFile = compressFile.TrimStart(s_folderEnd[0]);
					curFolder = compressFile;
					continue;
				}

				// now this must be the file name
				Path.ValidatePath(compressFile);
				// Paths that no longer exist are skipped without adding an entry.
				if (!System.IO.File.Exists(compressFile))
				{
					continue;
				}

				string fileName = System.IO.Path.GetFileName(compressFile);
				// Only the file name is kept, so two files with the same name in one marker folder
				// get the same entry name.
				fileName = String.IsNullOrEmpty(curFolder) ? fileName
						: curFolder + '\\' + fileName;

				entry = new ZipEntry(fileName);
				this.Compresser.PutNextEntry(entry);
				try
				{
					FileStream curFileStream = System.IO.File.OpenRead(compressFile);
					int sizeRead = this.MemoryBufSize;
					// The loop stops after the first short read. For a 150000-byte file with a
					// 65536-byte buffer, the reads return 65536, 65536 and 18928 bytes.
					while (sizeRead >= this.MemoryBufSize)
					{
						sizeRead = curFileStream.Read(buffer, 0, this.MemoryBufSize);
						this.Compresser.Write(buffer, 0, sizeRead);
					}
					curFileStream.Close();
					// The source is deleted only after all of it has been copied and its stream
					// closed.
					if (this.DeleteFilesAfterCompress)
					{
						System.IO.File.Delete(compressFile);
					}
				}
				catch (Exception)
				{
					// Any failure while reading or deleting a file moves on to the next list item.
					continue;
				}
			}
			// Closing finishes the archive. The method returns true even when some files were
			// skipped.
			this.Compresser.Close();
			return true;
		}

		public static bool Compress(string[] filesToCompress,
							string zipFileName, int compressLevel)
		{
			using (ZwFileCompresser compresser =
						new ZwFileCompresser(filesToCompress, zipFileName, compressLevel))
			{
				return compresser.Compress();
			}
		}

		public static bool Compress(string[] filesToCompress,
						string zipFileName, int compressLevel,
						int memBufSize)
		{
			using (ZwFileCompresser compresser =
					new ZwFileCompresser(filesToCompress, zipFileName, compressLevel))
			{
				// The buffer size must be set before Compress, which sizes the read buffer from it
				// and creates the output stream with it.
				compresser.MemoryBufSize = memBufSize;
				return compresser.Compress();
			}
		}

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releasing the stream and clearing the list and file name leaves the object unusable for
		/// another Compress.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (m_compresser != null)
				{
					m_compresser.Dispose();
				}
				m_compresser = null;
				m_fileList = null;
				m_zipFile = null;
			}
		}

		#endregion
	}
}
