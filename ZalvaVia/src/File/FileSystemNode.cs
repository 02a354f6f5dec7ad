namespace ZalvaVia.File
{
  using System;
  using System.IO;
  using ZalvaVia.Device;
  /// <summary>
  /// abstract class represents a file system node
  /// </summary>
  public abstract class FileSystemNode
  {
    /// <summary>
    /// parent node
    /// </summary>
    DirectoryNode m_parent;
    /// <summary>
    /// name
    /// </summary>
    protected string m_name;

    /// <summary>
    /// indicates the node is a file or a directory
    /// </summary>
    public abstract bool IsFile
    {
      get;
    }

    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="parent">parent dir node</param>
    /// <param name="name">name</param>
    public FileSystemNode(DirectoryNode parent, string name)
    {
      m_parent = parent;
      m_name = name;
    }

    /// <summary>
    /// indicates the node is root or not
    /// </summary>
    public bool IsRoot
    {
      get
      {
        return null == Parent;
      }
    }
    /// <summary>
    /// parent node
    /// </summary>
    public DirectoryNode Parent
    {
      get
      {
        return m_parent;
      }
      internal set
      {
        m_parent = value;
      }
    }

    /// <summary>
    /// name
    /// </summary>
    public string Name
    {
      get
      {
        return m_name;
      }
    }
    /// <summary>
    /// get sub node by name
    /// </summary>
    /// <param name="name">name</param>
    /// <returns>sub node</returns>
    public virtual FileSystemNode GetSubNode(string name)
    {
      return null;
    }

    /// <summary>
    /// rename a node
    /// </summary>
    /// <param name="newName">new name</param>
    public bool Rename(string newName)
    {
      // Every failure here returns false instead of throwing.
      if (string.IsNullOrEmpty(newName))
      {
        return false;
      }
      //root cannot be renamed
      if (Parent == null)
      {
        return false;
      }
      // Names must be unique under one parent, so a name taken by a sibling makes the rename fail.
      if (Parent.GetSubNode(newName) != null)
      {
        //if sub node exists, return fail
        return false;
      }

      //remove it from parent 
      Parent.RemoveSubNode(Name);
      //set new name
      this.m_name = newName;
      //add it to parent dir
      Parent.AddSubNode(this);
      return true;
    }
    /// <summary>
    /// internal set new name
    /// </summary>
    internal void InternalSetNewName(string newName)
    {
      this.m_name = newName;
    }
    /// <summary>
    /// get relative path of the node
    /// </summary>
    /// <param name="pathSeparator">path spearator char</param>
    /// <returns>path</returns>
    public string GetNodePath(char pathSeparator)
    {
      return GetNodePath(this, pathSeparator);
    }

    /// <summary>
    /// get relative path of the node
    /// </summary>
    /// <param name="node">node</param>
    /// <param name="pathSeparator">path spearator char</param>
    /// <returns>path</returns>
    public static string GetNodePath(FileSystemNode node, char pathSeparator)
    {
      //root node's path is empty
      if (node.Parent == null)
      {
        return string.Empty;
      }
      // The trim removes the leading separator produced by the empty root path. For example,
      // root\a\b gives "a\b", not "\a\b".
      return (GetNodePath(node.Parent, pathSeparator) + pathSeparator + node.Name)
        .Trim(new char[] { pathSeparator });
    }
  }
}
