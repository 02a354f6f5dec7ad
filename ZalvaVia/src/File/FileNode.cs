#region Using Derivatives


using ZalvaVia.SyncTask;

#endregion

namespace ZalvaVia.File
{
	/// <summary>
	///   The file node concept, other than the directory to build a directory tree
	/// </summary>
	public class FileNode : FileSystemNode
	{
		#region Member Variables

		private IFile m_file;
		public override bool IsFile { get { return true; } }

		public IFile FileObject
		{
			get { return m_file; }
		}

		#endregion

		#region Constructors/Destructors

		/// <summary>
		/// file must not be null, because its NameWithExtension is read before the base constructor
		/// runs.
		/// </summary>
		public FileNode(DirectoryNode parent, IFile file)
			: base(parent, file.NameWithExtension)
		{
			m_file = file;
		}

		#endregion
	}
}
