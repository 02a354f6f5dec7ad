/*
 * Extracts every entry of a zip archive into a destination directory, recreating folders,
 * replacing existing files and skipping entries whose resolved path falls outside that directory.
 * The input stream is opened lazily from ZipFileName the first time Decompresser is read, and
 * setting ZipFileName requires an existing file and closes any stream already open. Failures on
 * one entry are swallowed so that the remaining entries are still extracted. The static Decompress
 * helpers wrap construction, extraction and disposal.
 */
using System;
using System.Collections.Generic;
using ZwBase.Metadata;
using ZwBase;
using ZwWinBase.FileSystem;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Path = ZwWinBase.FileSystem.Path;

namespace WelroVex
{
	[ProgramInfo("JohnSample", "0.1")]
	public class ZwFileDecompresser: IDisposable
	{
		public static readonly int s_standardBufSize = 65536;

        private string m_destDir;
        private string m_zipFile;
		private ZipInputStream m_decompresser;
		private int m_bufSize = s_standardBufSize;

		public ZwFileDecompresser(string zipFile, string destDir)
		{
			this.ZipFileName = zipFile;
			this.DestinationDirectory = destDir;
		}

		// properties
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

		public string DestinationDirectory
		{
			get
			{
				return m_destDir;
			}
			set
			{
				// The path is normalized to backslashes and given a trailing one, so "C:/tmp/out"
				// is stored as "C:\tmp\out\". Decompress appends entry names directly after this
				// value.
				Path.ValidatePath(value);

				m_destDir = value;
				m_destDir = m_destDir.Replace('/', '\\');

				if (!m_destDir.EndsWith("\\"))
				{
					m_destDir += '\\';
				}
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
				Path.ValidatePath(value);

				if (!System.IO.File.Exists(value))
				{
					throw new InvalidOperationException(
							String.Format("file \"{0}\" does not exist",
							value));
				}

				m_zipFile = value;
				if (m_decompresser != null)
				{
					m_decompresser.Close();
				}
				m_decompresser = null;
			}
		}

		protected ZipInputStream Decompresser
		{
			get
			{
				// open the compressed file and read its stream first
				if (m_decompresser == null)
				{
					if (String.IsNullOrEmpty(ZipFileName))
					{
						throw new InvalidOperationException(
							"you must specify the zip file path before decompressing");
					}
					FileStream fileStream = System.IO.File.OpenRead(ZipFileName);
					m_decompresser = new ZipInputStream(fileStream,
													this.MemoryBufSize);
				}
				return m_decompresser;
			}
		}

		public bool Decompress()
		{
			// The destination is created before any entry is read, even when the archive turns out
			// to be empty.
			Path.CreateDirectory(this.DestinationDirectory);

			ZipEntry entry = null;
			string file = null;
			byte[] buffer = new byte[this.MemoryBufSize];
			// Computed once from the normalized destination, including its trailing separator, and
			// used as the required prefix for every resolved entry path.
			string destRoot = System.IO.Path.GetFullPath(this.DestinationDirectory);
			while ((entry = this.Decompresser.GetNextEntry()) != null)
			{
				try
				{
					// Only the first colon is removed. An entry named "C:/data/a.txt" becomes
					// "C/data/a.txt", then "C\data\a.txt", and is written under the destination's
					// C subfolder.
					int nIdx = entry.Name.IndexOf(':');
					if (nIdx >= 0)
					{
						// remove the first colon from the entry name
						file = entry.Name.Remove(nIdx, 1);
					}
					else
					{
						file = entry.Name;
					}

					file = file.Replace('/', '\\');
					// the entry name may have a separator at either end
					// we need to eliminate this
					file = this.DestinationDirectory 
							+ file.Trim(new char[] { '\\' });

					// every entry must stay inside the destination directory
					file = System.IO.Path.GetFullPath(file);
					if (!file.StartsWith(destRoot, StringComparison.OrdinalIgnoreCase))
					{
						continue;
					}

					if (entry.IsFile)
					{
						// file
						if (System.IO.File.Exists(file))
						{
							// An existing file is deleted so that the entry fully replaces it.
							// Otherwise the parent folder is created first if it is missing.
							System.IO.File.Delete(file);
						}
						else
						{
							// path maybe non-existent, we need to handle this
							string path = Path.GetFilePath(file);
							if (!Directory.Exists(path))
							{
								Directory.CreateDirectory(path);
							}
						}
						FileStream fileStream = System.IO.File.Create(file, this.MemoryBufSize);

						int sizeRead = this.MemoryBufSize;
						// The copy loop stops after the first short read, just as in the
						// compresser.
						while (sizeRead >= this.MemoryBufSize)
						{
							sizeRead = this.Decompresser.Read(buffer, 0, this.MemoryBufSize);

							fileStream.Write(buffer, 0, sizeRead);
						}

						fileStream.Close();
					}
					else
					{
						// folder
						if (!Directory.Exists(file))
						{
							Directory.CreateDirectory(file);
						}
					}
				}
				catch (Exception)
				{
					// just ignore it!
					continue;
				}
			}
			// Returns true even when some entries were skipped or failed.
			this.Decompresser.Close();
			return true;
		}

		public static bool Decompress(string zipFile, string destDir)
		{
			using (ZwFileDecompresser decompresser =
					new ZwFileDecompresser(zipFile, destDir))
			{
				return decompresser.Decompress();
			}
		}

		public static bool Decompress(string zipFile, string destDir, int memBufSize)
		{
			using (ZwFileDecompresser decompresser =
					new ZwFileDecompresser(zipFile, destDir))
			{
				// The buffer size must be set before Decompress, because the stream and the copy
				// buffer are both sized from it on first use.
				decompresser.MemoryBufSize = memBufSize;
				return decompresser.Decompress();
			}
		}

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposing the stream and clearing both paths leaves the object unusable for another
		/// Decompress.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (m_decompresser != null)
				{
					m_decompresser.Dispose();
				}
                m_decompresser = null;
                m_destDir = null;
                m_zipFile = null;
			}
		}

		#endregion
	}
}
