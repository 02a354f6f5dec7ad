namespace ZalvaVia.File
{
  using System;
  using System.Linq;
  using System.Collections.Generic;

  /// <summary>
  /// Tree represents a file system
  /// </summary>
  public class FileTree
  {
    /// <summary>
    /// root's path is null
    /// </summary>
    DirectoryNode m_root;
    /// <summary>
    /// char that used to split path when get or create a node by path
    /// </summary>
    char m_pathSeparator = '\\';

    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="root">root node</param>
    public FileTree(DirectoryNode root)
    {
      m_root = root;
    }

    /// <summary>
    /// char that used to split path when get or create a node by path
    /// </summary>
    public char PathSeparator
    {
      get
      {
        return m_pathSeparator;
      }
      set
      {
        m_pathSeparator = value;
      }
    }

    /// <summary>
    /// get a node located in specified path
    /// </summary>
    /// <param name="path">path</param>
    /// <returns>node</returns>
    public FileSystemNode FindNode(string path)
    {
      //file system node's path never end with the PathSeparator 

      //special case: when path is string.Empty or null, root could be returned directly
      if (string.IsNullOrEmpty(path))
      {
        return m_root;
      }
      //special case: when root is null but path is not, null is returned
      if (m_root == null)
      {
        return null;
      }

      FileSystemNode node = m_root;
      //trim, sense path never begins with the path separator
      path = path.Trim(new char[] { PathSeparator });

      // With an empty segment such as "a\\b", the search returns null at the loop below.
      string[] sp = path.Split(new char[] { PathSeparator });
      //iterate through the path split array 
      foreach (string p in sp)
      {
        //invalid path
        if (string.IsNullOrEmpty(p))
        {
          return null;
        }
        node = node.GetSubNode(p);
        if (node == null)
        {
          return null;
        }
      }
      return node;
    }

    /// <summary>
    /// get file located in the specified path
    /// </summary>
    /// <param name="path">path</param>
    /// <returns>file or null if not found</returns>
    public IFile FindFile(string path)
    {
      FileSystemNode node = FindNode(path);
      // IsFile is checked first, and the cast is still guarded in case a node reports IsFile but
      // is not a FileNode.
      if (node == null || !node.IsFile)
      {
        return null;
      }
      FileNode fn = node as FileNode;
      if (fn == null)
      {
        return null;
      }
      return fn.FileObject;
    }

    /// <summary>
    /// get the directory node
    /// </summary>
    /// <param name="path">path</param>
    public DirectoryNode FindDirectory(string path)
    {
      // A null or empty path returns the root, even when the root is null.
      if (string.IsNullOrEmpty(path))
      {
        return m_root;
      }

      if (m_root == null)
      {
        return null;
      }

      FileSystemNode node = FindNode(path);
      if (node == null)
      {
        //not found
        return null;
      }
      // Returns null when the path names a file rather than a directory.
      return node as DirectoryNode;
    }

    /// <summary>
    /// get the type of node in specified path
    /// </summary>
    /// <param name="path">path</param>
    /// <returns>type</returns>
    public NodeType GetNodeType(string path)
    {
      // Unlike FindNode, an empty path here means NotFound, not the root.
      if (string.IsNullOrEmpty(path))
      {
        return NodeType.NotFound;
      }
      FileSystemNode node = FindNode(path);
      if (node == null)
      {
        return NodeType.NotFound;
      }

      if (node.IsFile == false)
      {
        return NodeType.Directory;
      }
      else
      {
        return NodeType.File;
      }
    }

    /// <summary>
    /// create a directory
    /// </summary>
    /// <param name="path">relative path of the directory</param>
    /// <returns>directory</returns>
    public DirectoryNode CreateDirectory(string path)
    {
      // A null or empty path returns the root unchanged; this never creates a root.
      if (string.IsNullOrEmpty(path))
      {
        return m_root;
      }
      DirectoryNode node = m_root;
      if (node == null)
      {
        //no root node, may be use CreateTree method to create a new root node
        return null;
      }

      //trim, sense path never begins with the path separator
      path = path.Trim(new char[] { PathSeparator });

      string[] sp = path.Split(new char[] { PathSeparator });
      //iterate through the path split array 
      foreach (string p in sp)
      {
        //invalid path
        if (string.IsNullOrEmpty(p))
        {
          return null;
        }
        // Missing intermediate directories are created one level at a time. If a segment names an
        // existing file, the result is null, and directories created before that point stay in the
        // tree.
        node = CreateDirectory(node, p);
        if (node == null)
        {
          return null;
        }
      }
      return node;
    }

    /// <summary>
    /// create a directory
    /// </summary>
    /// <param name="parent">parent dir</param>
    /// <param name="name">directory name</param>
    /// <returns>created directory</returns>
    public DirectoryNode CreateDirectory(DirectoryNode parent, string name)
    {
      //null name is not allowed
      if (string.IsNullOrEmpty(name))
      {
        return null;
      }

      // A root can only be created while the tree has none. Once a root exists, a null parent
      // returns null.
      if (parent == null)
      {
        //create root node
        if (m_root == null)
        {
          m_root = new DirectoryNode(null, name);
          return m_root;
        }
        return null;
      }
      //try to get subnode, if success return it directly
      FileSystemNode _node = parent.GetSubNode(name);
      // An existing directory is reused. An existing file with this name makes the result null.
      if (_node != null)
      {
        //not dir node
        return _node as DirectoryNode;
      }

      //create a new directory node
      DirectoryNode newDir = new DirectoryNode(parent, name);
      parent.AddSubNode(newDir);
      return newDir;
    }

    /// <summary>
    /// create a file
    /// </summary>
    /// <param name="file">file object</param>
    /// <returns>node</returns>
    public FileNode CreateFile(IFile file)
    {
      if (file == null)
      {
        return null;
      }
      // A missing parent directory is created first. If that fails, for example because the tree
      // has no root, the result is null.
      return CreateFile(CreateDirectory(file.Path), file);
    }

    /// <summary>
    /// create a file
    /// </summary>
    /// <param name="parent">parent node</param>
    /// <param name="file">file object</param>
    /// <returns>node</returns>
    public FileNode CreateFile(DirectoryNode parent, IFile file)
    {
      if (parent == null || file == null)
      {
        return null;
      }

      FileNode fileNode = null;

      FileSystemNode _node = parent.GetSubNode(file.NameWithExtension);

      //if sub node(directory or file) exist with the same name, null is returned
      if (_node != null)
      {
        // An existing file node is returned as it is. Its FileObject is not replaced by the new
        // file.
        fileNode = _node as FileNode;
        if (fileNode != null)
        {
          return fileNode;
        }
        return null;
      }

      //crate file node
      fileNode = new FileNode(parent, file);
      //add sub node to  parent node
      parent.AddSubNode(fileNode);
      return fileNode;
    }

    /// <summary>
    /// delete a file
    /// </summary>
    /// <param name="path">path</param>
    /// <returns>file object</returns>
    public IFile DeleteFile(string path)
    {
      if (string.IsNullOrEmpty(path) || m_root == null)
      {
        return null;
      }
      FileSystemNode node = this.FindNode(path);
      if (node == null)
      {
        return null;
      }
      // This only removes files, never directories. The root cannot be removed here.
      if (!node.IsFile || node.Parent == null)
      {
        return null;
      }
      DirectoryNode parent = node.Parent;
      parent.RemoveSubNode(node);
      FileNode fileNode = node as FileNode;
      if (fileNode != null)
      {
        return fileNode.FileObject;
      }
      return null;
    }

    /// <summary>
    /// delete a file
    /// </summary>
    /// <param name="file">file object</param>
    /// <returns>file object</returns>
    public IFile DeleteFile(IFile file)
    {
      // If file.Path is empty the path starts with the separator, which FindNode trims away.
      return DeleteFile(file.Path + PathSeparator + file.NameWithExtension);
    }

    /// <summary>
    /// delete a file
    /// </summary>
    /// <param name="fn">file node</param>
    /// <returns>file object</returns>
    public IFile DeleteFile(FileNode fn)
    {
      // A file node must have a directory parent; a parentless node cannot be removed through this
      // method.
      if (fn.Parent == null || fn.Parent.IsFile)
      {
        throw new Exception(string.Format("\"{0}\" does not point at a file", fn.Name));
      }
      DirectoryNode parent = fn.Parent ;
      if (parent == null)
      {
        throw new Exception(string.Format("\"{0}\" does not point at a file", fn.Name));
      }

      IFile file = fn.FileObject;

      parent.RemoveSubNode(fn);
      return file;
    }

    /// <summary>
    /// delete directory 
    /// </summary>
    /// <param name="path">path</param>
    public void DeleteDirectory(string path)
    {
      DeleteDirectory(FindDirectory(path));
    }

    /// <summary>
    /// delete a directory
    /// </summary>
    /// <param name="dn">directory node</param>
    public void DeleteDirectory(DirectoryNode dn)
    {
      if (dn == null || m_root == null)
      {
        return;
      }
      // A parentless node is removed only when it is this tree's root, which clears the whole
      // tree. Any other detached node is left unchanged.
      if (dn.Parent == null)
      {
        //delete the root
        if (ReferenceEquals(m_root, dn))
        {
          m_root = null;
        }
        return;
      }

      DirectoryNode parent = dn.Parent;
      if (parent == null)
      {
        return;
      }
      //remove dir node from parent node
      parent.RemoveSubNode(dn);
    }

    /// <summary>
    /// get all file node objects
    /// </summary>
    /// <returns>file collection</returns>
    public List<IFile> GetAllFiles()
    {
      if (m_root == null)
      {
        return null;
      }
      // The starting capacity is only a size hint. Without a root the result is null, not an empty
      // list.
      List<IFile> list = new List<IFile>(512);
      m_root.GetAllFiles(list);
      return list;
    }

    /// <summary>
    /// clear the file tree
    /// </summary>
    public void Clear()
    {
      if (m_root == null)
      {
        return;
      }
      // The root node itself is kept; only its children are removed.
      m_root.ClearSubNode();
    }
    /// <summary>
    /// move node
    /// </summary>
    public FileSystemNode MoveNode(FileSystemNode node, DirectoryNode parNode)
    {
      // The node is added to the new parent before being removed from its old parent.
      parNode.AddSubNode(node);
      node.Parent.RemoveSubNode(node);
      node.Parent = parNode;
      return node;
    }

  }
}
