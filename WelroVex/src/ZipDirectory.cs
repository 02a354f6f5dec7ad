using System;
using System.Collections.Generic;
using System.IO;
using ZwBase;
using ZwBase.Metadata;
using ZwWinBase.FileSystem;
using Path = ZwWinBase.FileSystem.Path;

namespace WelroVex
{
	// this class is used for compress multilayer nested directories
	// with the guarantee of the correct relative path of each sub directory
	// in the zip file
	[ProgramInfo("JohnSample","0.1")]
	public class ZipDirectory
	{
		/// <summary>
		/// Only the root of an entered folder name is checked against these; the trim below removes
		/// separators at either end first.
		/// </summary>
		private static readonly char[] s_ilegalFolderChars = System.IO.Path.GetInvalidPathChars();
		private static readonly char[] s_trim = new char[] { '\\', '/' };
		private static readonly char s_dirEnterMarker = '>';
				// mark the directory enter point for decompress programs
		private static readonly string s_dirExitMarker = "<";
				// mark the directory exit point for decompress programs

		//
		// status
		private List<string> m_structure;
		/// <summary>
		/// Backslash-joined path of the folders entered so far, relative to the first folder added;
		/// empty when outside any folder.
		/// </summary>
		private string m_curDir = String.Empty;

		// *********************************************
		// constructor
		public ZipDirectory()
		{
		}

		// *********************************************
		// status
		private List<string> DirStructure
		{
			get
			{
				if (m_structure == null)
				{
					m_structure = new List<string>();
				}
				return m_structure;
			}
		}

		/// <summary>
		/// Returns a copy, so callers cannot alter the recorded map; null rather than an empty
		/// array when nothing was added.
		/// </summary>
		public string[] Directories
		{
			get
			{
				if (m_structure == null || m_structure.Count <= 0)
				{
					return null;
				}

				string[] files = new string[m_structure.Count];
				m_structure.CopyTo(files);
				return files; 
				// this is the directory map to be passed to the compresser
				// compresser will check this and compress data
			}
		}
		private string CurrentDir
		{
			get
			{
				return m_curDir;
			}
		}

		/// <summary>
		/// Last segment of the current path, e.g. "a\b\c" gives "c"; the whole path when it has no
		/// backslash.
		/// </summary>
		public string CurFolder
		{
			get
			{
				if (String.IsNullOrEmpty(m_curDir))
				{
					return m_curDir;
				}

				int pos = m_curDir.LastIndexOf('\\');
				if (pos >= 0)
				{
					return m_curDir.Substring(pos + 1);
				}
				else
				{
					return m_curDir;
				}
			}
		}

		// the internal step for enter the next layer directory
		private void EnterDir(string dir)
		{
			if (String.IsNullOrEmpty(m_curDir))
			{
				m_curDir = dir;
			}
			else
			{
				// Nested folders are always joined with a backslash, so ExitDir and CurFolder can
				// split on it.
				m_curDir += '\\' + dir;
			}
		}

		// the interal step for exit the current directory
		private void ExitDir()
		{
			if (String.IsNullOrEmpty(m_curDir))
			{
				// Closing more folders than were opened is a structural error in the map, not an
				// ignorable condition.
				throw new LogicalException(GetType().FullName, "ExitDir", "directory logical error");
			}

			int pos = m_curDir.LastIndexOf('\\');
			if (pos < 0)
			{
				m_curDir = string.Empty;
			}
			else
			{
				m_curDir = m_curDir.Remove(pos);
			}
		}
		
		// ******************************************
		// methods
		public void AddFile(string fileName)
		{
			Path.ValidateFilePath(fileName);

			// Relative names are made absolute here because the compresser opens each entry by
			// path later, possibly from another working directory.
			if (Path.IsRelativePath(fileName))
			{
				fileName = Path.GetAbsolutePath(fileName);
			}
			DirStructure.Add(fileName);
		}

		public void NewFolder(string dir)
		{
			if (String.IsNullOrEmpty(dir))
			{
				throw new InvalidArgException(GetType().FullName,
							"AddDir", String.Format(
								"\"{0}\" is not a valid folder name", dir));
			}

			dir = dir.Trim(s_trim);
			foreach (char curChar in s_ilegalFolderChars)
			{
				if (dir.IndexOf(curChar) >= 0)
				{
					throw new InvalidArgException(GetType().FullName,
							"AddDir", String.Format(
								"\"{0}\" is not a valid folder name", dir));
				}
			}

			EnterDir(dir);

			// An enter record carries the full relative path, e.g. ">a\b", so the compresser can
			// prefix files without tracking nesting itself.
			DirStructure.Add(s_dirEnterMarker + CurrentDir);
			// record the operation of entering new directory
		}

		public void CloseDir()
		{
			ExitDir();

			// The exit record names the parent folder after leaving, e.g. leaving "a\b" records
			// "<a", and leaving the top folder records "<" alone, which resets the prefix to
			// empty.
			DirStructure.Add(s_dirExitMarker + CurrentDir);
			// record the operation of exiting the current directory
		}

		// add the specified directory
		public void AddDirectory(string dir, bool bSubDir)
		{
			Path.ValidatePath(dir);
			// The listing is taken before the path is normalised, from the name as given.
			string[] files = Directory.GetFiles(dir);
			string[] subDirs = Directory.GetDirectories(dir);

			dir = dir.Replace('/', '\\');
			dir = dir.TrimEnd(new char[] { '\\' }); // this must be done after the 
					// replacing of the char else we will get confused results
			int pos = dir.LastIndexOf('\\');
			// When dir has no backslash pos is -1, so the whole name becomes the folder.
			string curFolder = dir.Substring(pos + 1);
			if (String.IsNullOrEmpty(curFolder))
			{
				throw new InvalidArgException(GetType().FullName, "AddDirectory",
						String.Format("\"{0}\" is not a valid directory name", dir));
			}

			// Each folder opens before its files and closes after its subfolders, keeping enter
			// and exit records balanced.
			NewFolder(curFolder);

			foreach (string file in files)
			{
				AddFile(file);
			}

			if (bSubDir)
			{
				foreach (string subDir in subDirs)
				{
					AddDirectory(subDir, bSubDir);
				}
			}

			CloseDir();
		}
	}
}
