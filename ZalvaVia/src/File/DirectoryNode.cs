/*
 * Represents one directory in an in-memory tree of file system nodes. Its children sit in a
 * dictionary keyed by lowercased name, so adding, removing and looking them up all ignore case.
 * Children count as files or directories by their IsFile flag alone. The two recursive collectors
 * walk the tree depth first and fill a caller-supplied list with file nodes or with their attached
 * IFile objects. The node can also carry an arbitrary directory object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZwBase;

namespace ZalvaVia.File
{
    public class DirectoryNode : FileSystemNode
    {
        /// <summary>
        /// Children keyed by lowercased name; the dictionary is created on first use through
        /// SubNodes.
        /// </summary>
        private Dictionary<string, FileSystemNode> m_subNodes;
        private object m_dirObj;

        public DirectoryNode(DirectoryNode parent, string name)
            : base(parent, name)
        {
        }

        public override bool IsFile
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Holds an arbitrary object for callers; the node itself never reads it.
        /// </summary>
        public object DirectoryObject
        {
            get
            {
                return m_dirObj;
            }
            set
            {
                m_dirObj = value;
            }
        }

        public Dictionary<string, FileSystemNode> SubNodes
        {
            get
            {
                if (m_subNodes == null)
                {
                    m_subNodes = new Dictionary<string, FileSystemNode>();
                }
                return m_subNodes;
            }
        }

        /// <summary>
        /// Null nodes and nodes with empty names are ignored; adding "Foo" when "foo" exists throws
        /// LogicalException, because keys are compared after lowercasing.
        /// </summary>
        public void AddSubNode(FileSystemNode newNode)
        {
            if (newNode == null)
            {
                return;
            }

            string name = newNode.Name;
            if (string.IsNullOrEmpty(name))
            {
                return;
            }

            name = name.ToLower();
            if (SubNodes.ContainsKey(name))
            {
                throw new LogicalException(this.GetType().FullName, "AddSubNode", string.Format("duplicated node name: \"{0}\"", newNode.Name));
            }

            SubNodes.Add(name, newNode);
        }

        /// <summary>
        /// Removes by lowercased name, so a child with the same name goes even if it is a different
        /// node object; unknown names are ignored.
        /// </summary>
        public void RemoveSubNode(FileSystemNode node)
        {
            if (node == null)
            {
                return;
            }

            string name = node.Name;
            if (string.IsNullOrEmpty(name))
            {
                return;
            }

            name = name.ToLower();
            if (SubNodes.ContainsKey(name))
            {
                SubNodes.Remove(name);
            }
        }

        /// <summary>
        /// Same as removing by node, but with the name given directly.
        /// </summary>
        public void RemoveSubNode(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return;
            }

            name = name.ToLower();
            if (SubNodes.ContainsKey(name))
            {
                SubNodes.Remove(name);
            }
        }

        public void ClearSubNode()
        {
            SubNodes.Clear();
        }

        /// <summary>
        /// Returns a snapshot array, so later changes to the children do not alter it.
        /// </summary>
        public FileSystemNode[] GetSubNodes()
        {
            return SubNodes.Values.ToArray<FileSystemNode>();
        }

        public FileNode[] GetFileNodes()
        {
            List<FileNode> res = new List<FileNode>();
            foreach (var item in SubNodes)
            {
                // Children are split by IsFile alone; GetDirectoryNodes uses the opposite test.
                if (item.Value != null && item.Value.IsFile)
                {
                    res.Add(item.Value as FileNode);
                }
            }
            return res.ToArray<FileNode>();
        }

        public DirectoryNode[] GetDirectoryNodes()
        {
            List<DirectoryNode> res = new List<DirectoryNode>();
            foreach (var item in SubNodes)
            {
                if (item.Value != null && !item.Value.IsFile)
                {
                    res.Add(item.Value as DirectoryNode);
                }
            }
            return res.ToArray<DirectoryNode>();
        }

        /// <summary>
        /// Returns null for an empty or unknown name; the lookup ignores case.
        /// </summary>
        public override FileSystemNode GetSubNode(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            name = name.ToLower();
            if (SubNodes.ContainsKey(name))
            {
                return SubNodes[name];
            }
            return null;
        }

        /// <summary>
        /// get all files in the current directory, recursive mode
        /// </summary>
        /// <param name="list"></param>
        public void GetAllFileNodes(List<FileNode> list)
        {
            // A null list makes this a no-op.
            if (list == null)
            {
                return;
            }

            // Depth first: this directory's files are appended before each subdirectory is walked,
            // in dictionary enumeration order.
            FileNode[] fileNodes = GetFileNodes();
            if (fileNodes != null && fileNodes.Length > 0)
            {
                list.AddRange(fileNodes);
            }

            DirectoryNode[] dirNodes = GetDirectoryNodes();
            if (dirNodes != null)
            {
                foreach (var dirNode in dirNodes)
                {
                    if (dirNode != null)
                    {
                        dirNode.GetAllFileNodes(list);
                    }
                }
            }
        }

        /// <summary>
        /// Collects the IFile objects attached to file nodes rather than the nodes themselves,
        /// skipping nodes without one, in the same depth-first order.
        /// </summary>
        public void GetAllFiles(List<IFile> list)
        {
            if (list == null)
            {
                return;
            }

            FileNode[] fileNodes = GetFileNodes();
            if (fileNodes != null)
            {
                foreach (var item in fileNodes)
                {
                    if (item != null && item.FileObject != null)
                    {
                        list.Add(item.FileObject);
                    }
                }
            }

            DirectoryNode[] dirNodes = GetDirectoryNodes();
            if (dirNodes != null)
            {
                foreach (var dirNode in dirNodes)
                {
                    if (dirNode != null)
                    {
                        dirNode.GetAllFiles(list);
                    }
                }
            }
        }
    }
}
