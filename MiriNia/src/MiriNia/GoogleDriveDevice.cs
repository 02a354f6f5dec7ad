/*
 * Mirrors a Google Drive folder as a local FileTree and turns remote differences into create,
 * delete and modify events on EventQueue. Connect logs in through DeviceConfigContract and walks
 * AbsoluteTree with InitFileTree, opening or creating each remote folder of the device path
 * through OpenOrInsert. It then fills Tree depth-first with ScanGoogleDrive. After that, each
 * Pulse runs RetrieveAllChanges, which pages through the Drive changes feed and maps each change
 * onto ScanCreate, ScanDeleteSub, ScanMove or ScanReName, then hands the queued events to
 * FileEventHandler. Every node carries its Drive JSON entry, in DirectoryObject for directories
 * and in GoogleDriveFile.Data for files, and id lookups search those entries. Remote calls block
 * on their tasks, and the CancellationTokenSource in CancellerObject aborts scans and waits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Common.Logging;
using ZalvaVia.Device;
using Ralbezo.DeviceUtility;
using ZalvaVia.File;
using TelneTo;
using MiriNia.Social.GoogleDrive.Api.Impl;
using MiriNia.Social.GoogleDrive.Api.Interface;
using Spring.IO;
using Spring.Json;
using Spring.Rest.Client;
using Spring.Social.OAuth1;

namespace MiriNia
{
    public class GoogleDriveDevice : CommonDevice
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(GoogleDriveDevice));
        /// <summary>
        /// Authorized Drive session whose Api serves every remote call; Connect creates it,
        /// Disconnect clears it, and IsConnected requires both it and its Api to be non-null.
        /// </summary>
        public DeviceConfigContract m_proxy;
        #region HelperMethod

        /// <summary>
        /// Cast again on each read; if CancellerObject is not a CancellationTokenSource, the cast
        /// yields null and reading Token throws a NullReferenceException.
        /// </summary>
        private CancellationToken Token
        {
            get 
            {
                var source = this.CancellerObject as CancellationTokenSource;
                return source.Token;
            }
        }

        /// <summary>
        /// Builds the request body for creating a folder: the title, a parents array holding the
        /// single parent id, and the Drive folder mime type. OpenOrInsert sends it through
        /// InsertSync.
        /// </summary>
        private JsonObject GetJsonObject(string parentId,string name)
        {
            var param = new JsonObject();
            param.AddValue("title", new JsonValue(name));
            var parent = new JsonObject();
            parent.AddValue("id", new JsonValue(parentId));
            param.AddValue("parents", new JsonArray(parent));
            param.AddValue("mimeType", new JsonValue("application/vnd.google-apps.folder"));
            return param;
        }

        //Must be a folder
        public JsonObject OpenOrInsert(string parentId,string name)
        {
            // Lists the children of parentId in pages of 100 and returns the first one that is a
            // folder and whose title equals name, compared case-sensitively. A file with the same
            // title does not count. A new folder is inserted under parentId only when no page
            // holds a match.
            JsonObject jsonFolder = null;
            string pageToken = string.Empty;
            do
            {//list the sub nodes
                try
                {
                    // The query limits the listing to entries that have parentId among their
                    // parents and are not in the trash; it is URI-escaped before it is sent.
                    jsonFolder = m_proxy.Api.FilesOperations.ListSync("100", pageToken, "FULL", Uri.EscapeUriString(string.Format("'{0}' in parents and trashed = false", parentId))).Result;
                    var items = jsonFolder.GetValue<List<JsonValue>>("items");
                    // A response without items ends the listing, and control falls through to
                    // inserting the folder.
                    if (items==null)
                    {
                        break;
                    }
                    foreach (JsonObject item in items)
                    {
                        string t = item.GetValue<string>("title");
                        string m = item.GetValue<string>("mimeType");
                        bool isFolder = m.Equals("application/vnd.google-apps.folder");
                        if (t.Equals(name) && isFolder)
                        {
                            return item;
                        }
                    }
                    // A page without nextPageToken is the last one; break leaves the loop without
                    // testing the loop condition.
                    if (!jsonFolder.ContainsName("nextPageToken")) break;
                    pageToken = jsonFolder.GetValue<string>("nextPageToken");
                }
                catch (Exception e)
                {
                    Log.Error(e.ToString());
                    // A failed page is passed to the caller, so no folder is inserted on an
                    // incomplete listing.
                    throw;
                }
            } while (!String.IsNullOrEmpty(pageToken));
            Log.ErrorFormat("\nOpenOrInsert id:{0},name:{1}\n",parentId,name);
            // The inserted folder's JSON is returned so that callers can read its id for the next
            // level down.
            var jsonFolder2 = m_proxy.Api.FilesOperations.InsertSync(GetJsonObject(parentId, name), Token).Result;
            return jsonFolder2; 
        }

        private string GetNodePath(FileSystemNode node)
        {
            // Recurses up to the root, which contributes an empty string, so the result starts
            // with the separator and leaves out the root's own name. For example, root > "a" > "b"
            // gives "/a/b" with '/'. Callers trim the separator when they need a relative path.
            return node.Parent == null ? string.Empty : GetNodePath(node.Parent) + PathSeparator + node.Name;
        }

        private string GetParentFromEntry(JsonObject entry)
        {
            // Returns the id of the first parent, or null when the entry is null, has no parents
            // key or has an empty parents array; RetrieveAllChanges treats null as "root".
            if (entry != null && entry.ContainsName("parents"))
            {
                var items = entry.GetValue<List<JsonValue>>("parents");
                if (items != null && items.Count != 0)
                {
                    var item = (JsonObject)items[0];
                    return item.GetValue<string>("id");
                }
            }
            return null;
        }

        private void ScanCreate(DirectoryNode parentNode, string title, JsonObject item,bool isFolder)
        {
            // Adds a child node for a remote item and records a create event. SubNodes are keyed
            // by the lowercased title, so two names that differ only in case share one key.
            Token.ThrowIfCancellationRequested();
            //Because API update so fast that when user modify a file which occur a create event ,and modify events will be included.
            if (parentNode.SubNodes.ContainsKey(title.ToLower()))//avoid creat event of rename
            {
                // When the existing node has the same id and modifiedDate as the item, nothing
                // changed and no event is recorded. Otherwise the old node is dropped and re-added
                // below, which yields a create event.
                var tt =GetJsonObject(parentNode.SubNodes[title.ToLower()]);
                if (tt.ContainsName("id")
                    && tt.ContainsName("modifiedDate")
                    && item.ContainsName("id")
                    && item.ContainsName("modifiedDate")
                    && tt.GetValue<string>("id").Equals(item.GetValue<string>("id"))
                    && tt.GetValue<string>("modifiedDate").Equals(item.GetValue<string>("modifiedDate")))
                {
                    return;
                }
                parentNode.RemoveSubNode(title.ToLower());
            }
            FileSystemNode currdirNode = null;
            if (isFolder)
            {
                // Folders are stored with their JSON entry, and the event carries the full path,
                // including its leading separator.
                currdirNode = new DirectoryNode(parentNode, title);
                (currdirNode as DirectoryNode).DirectoryObject = item;
                parentNode.AddSubNode(currdirNode);
                EventQueue.RecordEventDirCreate(GetNodePath(currdirNode));
            }
            else
            {
                // Files whose type IsThisTheFileTypeICare rejects get no node at all, so they
                // never enter the tree or produce events. Accepted files get a relative path: a
                // parent at "/a/b" gives "a/b".
                if (IsThisTheFileTypeICare(title))
                {
                    var fileobj = new GoogleDriveFile(this, title, GetNodePath(parentNode).Trim(PathSeparator));
                    fileobj.Data = item;
                    currdirNode = new FileNode(parentNode, fileobj);
                    parentNode.AddSubNode(currdirNode);
                    EventQueue.RecordEventFileCreate(fileobj);
                }
                else
                {
                    return;
                }
            }
            Log.ErrorFormat("ScanCreate {0} add name:{1},path:{2},directory?:{3}", 
                parentNode.Name, currdirNode.Name, GetNodePath(parentNode).Trim(PathSeparator),isFolder);
        }

        private JsonObject GetJsonObject(FileSystemNode node)
        {
            try
            {
                if (node == null) return null;
                // Files keep their entry in GoogleDriveFile.Data and directories keep it in
                // DirectoryObject. Any failure, such as a FileObject that is not a
                // GoogleDriveFile, is logged and treated as a missing entry (null).
                return node.IsFile
                ? (((node as FileNode).FileObject as GoogleDriveFile).Data)
                : (node as DirectoryNode).DirectoryObject as JsonObject;
            }
            catch (Exception e)
            {
                Log.Error(e.ToString());
                return null;
            }
        }

        private void ScanDeleteSub(FileSystemNode subNode)
        {
            // Removes one node, or a whole directory subtree, from Tree and records a single
            // delete event for it.
            if (subNode == null)
            {
                Log.Error("ScanDeleteSub,node should not be null!");
                return;
            }
            // The path is taken before the removal; only the directory event uses it.
            var path = GetNodePath(subNode).Trim(PathSeparator);
            if (subNode.IsFile)
            {
                // The event records the file object that TreeRemoveFile returns.
                EventQueue.RecordEventFileDelete(TreeRemoveFile((subNode as FileNode).FileObject));
            }
            else
            {
                // Tree.DeleteDirectory removes the entire subtree, but only one directory delete
                // event is recorded, for the top path.
                Tree.DeleteDirectory(subNode as DirectoryNode);
                EventQueue.RecordEventDirDelete(path);
            }
            Log.ErrorFormat("ScanDelete {0} isFile?:{1}", path, subNode.IsFile);
        }

        private void ScanDelete(DirectoryNode node, List<JsonValue> items)
        {
            // Compares the node's children with a listing by exact title and removes each child
            // that has no matching item. Children are checked only when GetJsonObject(node)
            // returns an entry.
            Token.ThrowIfCancellationRequested();
            foreach (FileSystemNode subNode in node.GetSubNodes())
            {
                JsonObject subEntry = GetJsonObject(node);
                if (subEntry != null)
                {
                    bool isExists = false;
                    foreach (JsonObject item in items)
                    {
                        if (item.GetValue<string>("title").Equals(subNode.Name))
                        {
                            isExists = true;
                            break;
                        }
                    }
                    if (!isExists)
                    {
                        ScanDeleteSub(subNode);
                    }
                }
            }
        }

        private void ScanReName(FileSystemNode node, JsonObject item, bool isFolder)
        {
            Token.ThrowIfCancellationRequested();
            try
            {
                // A node whose kind does not match isFolder is rejected the same way as a null
                // argument: the mismatch is logged and nothing changes.
                if (node == null || item == null || node.IsFile == isFolder)
                {
                    Log.Error("node or item should not be null");
                    return;
                }
                string newTitle = item.GetValue<string>("title");
                var par = node.Parent;
                if (node.IsFile)
                {
                    var file = (node as FileNode).FileObject as GoogleDriveFile;
                    var objTemp = new GoogleDriveFile(this, newTitle, GetNodePath(par).Trim(PathSeparator));
                    // A rename that only changes letter case leaves the file alone; for example,
                    // "a/x.txt" to "a/X.TXT" compares equal here.
                    if (file.RelativePathWithName.Equals(objTemp.RelativePathWithName,StringComparison.InvariantCultureIgnoreCase))
                    {
                        return;
                    }
                    objTemp.Data = item;
                    // The file node is replaced rather than renamed, and the rename is reported as
                    // a delete of the old file plus a modify of the new one.
                    par.RemoveSubNode(node);
                    par.AddSubNode(new FileNode(par, objTemp));
                    EventQueue.RecordEventFileDelete(file);
                    EventQueue.RecordEventFileModify(objTemp);
                }
                else
                {
                    var pathOld = GetNodePath(node);
                    // The directory is renamed in the tree first. Its children are then re-run
                    // through ScanReName with their own entries, passing !IsFile so that the kind
                    // check passes.
                    TreeRenamePath(pathOld, newTitle);
                    EventQueue.RecordEventDirDelete(pathOld);
                    DirectoryNode currNode = node as DirectoryNode;
                    foreach (var subNode in currNode.GetSubNodes())
                    {
                        ScanReName(subNode, GetJsonObject(subNode), !subNode.IsFile);
                    }
                    // The renamed node is looked up under its parent by the new title to build the
                    // new path for the modify event.
                    var pathNew = GetNodePath(par.GetSubNode(newTitle));
                    EventQueue.RecordEventDirModify(pathOld, pathNew);
                }
                Log.ErrorFormat("ScanReName {0} path:{1}", newTitle, GetNodePath(node).Trim(PathSeparator));
            }
            catch (Exception e)
            {
                Log.Error(e.ToString());
                throw;
            }

        }

        private void ScanMove(FileSystemNode currentNode, DirectoryNode newParNode)
        {
            // Represents a move as a copy under newParNode followed by removal of the old node.
            // Each child is copied before ScanDeleteSub runs, because deleting the old subtree
            // first would leave nothing to iterate.
            Log.ErrorFormat("ScanMove current:{0},isFile:{1},new par:{2}",currentNode.Name,currentNode.IsFile,newParNode.Name);
            var node2 = GetJsonObject(currentNode);
            if (currentNode.IsFile)
            {
                // A moved file is fetched again by its id and recreated through ScanCreate, so the
                // type filter and the create event apply to it.
                ScanCreate(newParNode, currentNode.Name, m_proxy.Api.FilesOperations.GetSync(node2.GetValue<string>("id")).Result, !currentNode.IsFile);
            }
            else
            {
                // The copied directory reuses the old entry and records no create event of its
                // own; only its files produce create events, through ScanCreate.
                var newDirNode = new DirectoryNode(newParNode, currentNode.Name);
                newDirNode.DirectoryObject = node2;
                newParNode.AddSubNode(newDirNode);
                var tempNode = currentNode as DirectoryNode;
                foreach (var node in tempNode.GetSubNodes())
                {
                    ScanMove(node, newDirNode);
                }
            }
            ScanDeleteSub(currentNode);
        }

        #endregion HelperMethod

        #region RetrieveAllChanges

        /// <summary>
        /// Change id to start the next changes listing from. Connect sets it to null, and the last
        /// page of RetrieveAllChanges sets it to largestChangeId + 1.
        /// </summary>
        private int? StartChangeId { get; set; }
        /// <summary>
        /// Time of the last full scan; RetrieveAllChanges skips changes whose modificationDate is
        /// earlier.
        /// </summary>
        private DateTime ScanTime { get; set; }

        //node can be null ,that mean it's root node
        public JsonObject GetNodeEntry(DirectoryNode node)
        {
            // Resolves and caches the Drive folder entry for a directory node, creating missing
            // folders on the way. A cached DirectoryObject is returned as it is. The lock is
            // re-entered by the recursive call on the same thread, which Monitor allows.
            lock (Tree)//lock the resource
            {
                if (node == null)
                {
                    node = Tree.FindDirectory(null);
                }
                if (node.DirectoryObject != null)
                {
                    return node.DirectoryObject as JsonObject;
                }
                if (node.Parent == null)
                {
                    // The root's Name is split on the separator, and each non-empty segment is
                    // opened or created under the previous one, starting at Drive's "root" alias.
                    // For example, "/Sync/Photos" gives OpenOrInsert("root","Sync"), then
                    // OpenOrInsert(syncId,"Photos"). A name with no segments caches and returns
                    // null.
                    string[] path = node.Name.Split(this.PathSeparator);
                    string id = "root";
                    JsonObject folder = null;
                    foreach (string t in path)
                    {
                        if (!String.IsNullOrEmpty(t))
                        {
                            folder = OpenOrInsert(id, t);
                            id = folder.GetValue<string>("id");
                        }
                    }
                    node.DirectoryObject = folder;
                    return folder;
                }
                if (node.Parent.DirectoryObject == null)
                {
                    // An unresolved parent is resolved first, recursively up to the root, so its
                    // id is available below.
                    GetNodeEntry(node.Parent);
                }
                var id2 = (node.Parent.DirectoryObject as JsonObject).GetValue<string>("id");
                node.DirectoryObject = OpenOrInsert(id2, node.Name);
                return node.DirectoryObject as JsonObject;
            }
        }
        private FileSystemNode GetNodeById(FileTree tree, DirectoryNode node, string id)
        {
            // Depth-first search from node (the tree root when null) for the first node whose
            // entry has the given id. Directories are recursed into, files are checked directly,
            // and nodes without an entry never match. Each call walks the whole tree in the worst
            // case.
            if (node == null)
            {
                node = tree.FindDirectory(null);
            }
            var newEntry = GetJsonObject(node);
            
            if (newEntry != null && newEntry.ContainsName("id") && newEntry.GetValue<string>("id").Equals(id))
            {
                return node;
            }
            if (node.IsFile)
            {
                return null;
            }
            var nn = node as DirectoryNode;
            foreach (var subNode in nn.GetSubNodes())
            {
                if (!subNode.IsFile)
                {
                    var tt = GetNodeById(tree, subNode as DirectoryNode, id);
                    if (tt != null)return tt;
                }
                else
                {
                    newEntry = GetJsonObject(subNode);
                    if (newEntry != null && newEntry.ContainsName("id") && newEntry.GetValue<string>("id").Equals(id))
                    {
                        return subNode;
                    }
                }
            }
            return null;
            
        }
        public void RetrieveAllChanges(DirectoryNode node)
        {
            JsonObject list = null;
            var resultList = new List<JsonValue>();
            // Local copies ensure StartChangeId is updated only after the final page. ScanTime is
            // captured once for the filter below.
            var localStartChangeId = StartChangeId;
            var scanTime = ScanTime;
            
            do
            {
                try
                {
                    // Pages are gathered first and processed afterwards. When nextLink is present,
                    // nextPageToken is read as an int for the next request. On the last page,
                    // StartChangeId moves past largestChangeId; for example, 41 makes the next
                    // Pulse start at 42.
                    list = m_proxy.Api.ChangesOperations.ListSync(localStartChangeId, null).Result;
                    resultList.AddRange(list.GetValue<List<JsonValue>>("items"));
                    
                    if (list.ContainsName("nextLink"))
                    {
                        localStartChangeId = list.GetValue<int>("nextPageToken");
                    }
                    else
                    {
                        StartChangeId = list.GetValue<int>("largestChangeId") + 1;
                        break; // This is the last page of results
                    }
                }
                catch (Exception e)
                {
                    // A failed request ends paging and leaves StartChangeId unchanged, so the next
                    // Pulse asks again. Items gathered before the failure are still processed.
                    Log.Error(e.ToString());
                    list = null;

                }
            } while (list!=null);

            foreach (JsonObject result in resultList)
            {
                DateTime t = DateTime.Parse(result.GetValue<string>("modificationDate"));
                // Changes older than the last full scan are already reflected in the tree, or
                // predate it, and are skipped.
                if (t < scanTime) continue;
                Log.ErrorFormat("RetrieveAllChanges,deleted:{0}",result.GetValue<bool>("deleted"));
                // Entries flagged deleted are not acted on; only non-deleted changes are mapped
                // onto the tree.
                if (!result.GetValue<bool>("deleted"))
                {
                    var file =(JsonObject)result.GetValue("file");
                    var mimeType = file.GetValue<string>("mimeType");
                    //can not use {title}
                    var modifiedDate = file.GetValue<string>("title");
                    var id = file.GetValue<string>("id");
                    bool isFolder = mimeType.Equals("application/vnd.google-apps.folder");
                    var parId = GetParentFromEntry(file);
                    if (parId == null)
                    {
                        parId = "root";
                    }
                    //mayber null morethan one
                    var oldNode = GetNodeById(Tree,null,id);
                    // Either node may be null when the item, or its parent, is outside the
                    // mirrored tree.
                    var oldJsonObject = GetJsonObject(oldNode);
                    var parNode = GetNodeById(Tree, null, parId) as DirectoryNode;
                    if (oldNode ==null)
                    {//create
                        // An unknown id becomes a create only when its parent is mirrored and the
                        // item is not explicitly trashed; otherwise the change is dropped.
                        if (parNode != null && (!file.ContainsName("explicitlyTrashed") || !file.GetValue<bool>("explicitlyTrashed")))
                        {
                            ScanCreate(parNode, modifiedDate, file, isFolder);
                        }
                    }
                    else if (file.ContainsName("explicitlyTrashed") && file.GetValue<bool>("explicitlyTrashed"))
                    {//delete
                        //if the node is root ,must notice other
                        var trashedNode = GetNodeById(this.AbsoluteTree, null, file.GetValue<string>("id")) as DirectoryNode;
                        // When the trashed item is a folder found in AbsoluteTree, every top-level
                        // child of Tree is removed with events and the root entry is cleared. This
                        // makes IsConnected false until Connect runs again.
                        if (trashedNode != null)
                        {
                            var root = Tree.FindDirectory(null);
                            foreach (FileSystemNode node1 in root.GetSubNodes())
                            {
                                root.RemoveSubNode(node1.Name);
                                if (node1.IsFile)
                                {
                                    EventQueue.RecordEventFileDelete((node1 as FileNode).FileObject);
                                }
                                else
                                {
                                    EventQueue.RecordEventDirDelete(node1.Name);
                                }
                            }
                            root.DirectoryObject = null;
                        }
                        else
                        {
                            // Any other trashed node that is already in the tree is removed on its
                            // own.
                            ScanDeleteSub(oldNode);
                        }
                    }
                    else if (oldNode == null || !oldNode.IsRoot)
                    {//move and rename, so that we can limit invoking GetJsonObject,and improve performance.
                        // A parent id that differs from the old parent's entry id means the item
                        // moved. If the old parent has no entry, the change is skipped.
                        if (oldNode != null && parNode != null)
                        {
                            var oldParNode = oldNode.Parent;
                            var oldParJsonObject = GetJsonObject(oldParNode);
                            if (oldParJsonObject == null)
                            {
                                Log.ErrorFormat("RetrieveAllChanges oldJsonObject null");
                                continue;
                            }
                            if (!parId.Equals(oldParJsonObject.GetValue<string>("id")))
                            {
                                ScanMove(oldNode, parNode);
                            }
                            else
                            {
                                Log.ErrorFormat("RetrieveAllChanges,other");
                            }
                        }
                        // A rename is detected either when originalFilename differs from the
                        // title, or when the same id now carries a title different from the local
                        // node's name.
                        if (file.ContainsName("originalFilename") && 
                            !file.GetValue<string>("originalFilename").Equals(modifiedDate))
                        {
                            ScanReName(oldNode, file, isFolder);
                        }
                        else if (oldNode!=null && oldJsonObject!=null && 
                            id.Equals(oldJsonObject.GetValue<string>("id")) && 
                            !modifiedDate.Equals(oldNode.Name))
                        {
                            ScanReName(oldNode, file, isFolder);
                        }
                    }
                    
                }
            }
        }
        //The deepth of the fileTree :deep first ,recurse
        public void ScanGoogleDrive(DirectoryNode node)
        {
            // A cancellation seen here propagates to the caller. Inside the loop it only stops
            // this folder's listing. Because the recursive call sits inside the parent's try, each
            // level then unwinds in turn through the catch below.
            Token.ThrowIfCancellationRequested();
            JsonObject list = null;
            string pageToken = string.Empty;
            do
            {//list the sub nodes
                try
                {
                    // The node must already hold an entry with an id; Connect ensures this for the
                    // root, and ScanCreate does so for each folder it adds.
                    var currKey = (node.DirectoryObject as JsonObject).GetValue<string>("id");
                    list =m_proxy.Api.FilesOperations.ListSync("100",pageToken,"FULL",Uri.EscapeUriString(string.Format("'{0}' in parents and trashed = false",currKey))).Result;
                    var items = list.GetValue<List<JsonValue>>("items");
                    if (items==null)
                    {
                        break;
                    }
                    foreach (JsonObject item in items)
                    {
                        string t = item.GetValue<string>("mimeType");
                        string m = item.GetValue<string>("title");
                        bool isFolder = t.Equals("application/vnd.google-apps.folder");
                        // Items are matched by lowercased title, so an existing node is not
                        // recreated. Of two remote names that differ only in case, only the first
                        // one seen is kept.
                        if (!node.SubNodes.ContainsKey(m.ToLower()))
                        {
                            ScanCreate(node, m, item,isFolder);
                        }
                        // Existing folders are descended into as well as new ones. The key check
                        // also covers files that ScanCreate skipped.
                        if (node.SubNodes.ContainsKey(m.ToLower()) && !node.SubNodes[m.ToLower()].IsFile)
                        {
                            ScanGoogleDrive(node.SubNodes[m.ToLower()] as DirectoryNode);
                        }

                    }
                    if (!list.ContainsName("nextPageToken")) break;
                    pageToken = list.GetValue<string>("nextPageToken");
                }
                catch (OperationCanceledException)
                {
                    //very important
                    break;
                }
                catch (Exception e)
                {
                    Log.Error(e.ToString());
                    // Any other failure is logged, and clearing pageToken stops listing this
                    // folder, leaving it partly mirrored.
                    pageToken = null;
                }
            } while (!String.IsNullOrEmpty(pageToken));
        }

        #endregion RetrieveAllChanges

        #region Organize FileTree

        //Create the fileTree
        //parNode mast be not null when first time visit,pay attention while invoke it ,make sure the parentNode is not null!
        public JsonObject InitFileTree(DirectoryNode parNode, string parentId)
        {
            try
            {
                // Walks from parNode (the AbsoluteTree root when null) down to the deepest
                // directory, opening or creating each name on Drive under parentId ("root" when
                // null). Only the first child at each level is followed, since the loop body
                // returns. A level that already holds an entry stops the descent, and that entry
                // is returned.
                if (parNode == null)
                {
                    parNode = AbsoluteTree.FindDirectory(null);
                }
                if (parentId == null)//"root" mean the root dir
                {
                    parentId = "root";
                }
                foreach (var t in parNode.GetSubNodes())
                {
                    var tempNode = t as DirectoryNode;
                    if (tempNode.DirectoryObject != null)
                    {
                        return tempNode.DirectoryObject as JsonObject;
                    }
                    tempNode.DirectoryObject = OpenOrInsert(parentId, tempNode.Name);
                    // Example: root > "Sync" > "Photos" gives OpenOrInsert("root","Sync") with id
                    // S, then OpenOrInsert(S,"Photos"). Photos has no children, so its entry set
                    // here is returned.
                    return InitFileTree(tempNode, (tempNode.DirectoryObject as JsonObject).GetValue<string>("id"));//node first.depth first
                }
                //Child file nodes will first add to the tree before init directories beyond the tree
                if (parNode.DirectoryObject == null)//The object should not be null
                {
                    // Reached with no entry only when parNode has no children from the start; the
                    // entry is then fetched by parentId, for example "root" itself.
                    parNode.DirectoryObject = m_proxy.Api.FilesOperations.GetSync(parentId).Result;
                }
                return parNode.DirectoryObject as JsonObject;
            }
            catch (Exception e)
            {
                Log.Error(e.ToString());
                throw;
            }
        }
        #endregion Organize FileTree

        /// <summary>
        /// Only forwards its arguments to CommonDevice; nothing remote happens until Connect.
        /// </summary>
        public GoogleDriveDevice(String id, String name, String path, 
            String desc, String[] ext, bool bIgnore, bool bTopDirOnly, 
            Boolean bCanWrite, Boolean bSyncDelete, String appTokenFilePath, String userTokenFilePath)
            : base(id, name, path, desc, ext, bIgnore, bTopDirOnly, bCanWrite, bSyncDelete,appTokenFilePath,userTokenFilePath)
        {
        }

        /// <summary>
        /// Tree holds the mirrored remote content, and its root carries the entry of the deepest
        /// folder resolved by InitFileTree.
        /// </summary>
        public FileTree GoogleDriveTree { get { return Tree; } }

        private FileTree _absoluteTree;
        /// <summary>
        /// Tree of the device Path, used to resolve the remote folder chain and to recognize a
        /// trashed folder on that chain; it is null after Disconnect.
        /// </summary>
        public FileTree AbsoluteTree { get { return _absoluteTree; } }

        #region Property
        public override bool IsConnected
        {
            get
            {
                // The null check on m_proxy comes first so the later checks never dereference a
                // missing session; a cleared root entry also counts as disconnected.
                return m_proxy != null && m_proxy.IsAuthorized && Tree.FindDirectory(null).DirectoryObject != null && null !=m_proxy.Api;
            }
        }
        #endregion Property

        #region New Method For Abstract Method In Base

        private void InitAbsoluteTree()
        {
            // Rebuilt on every Connect, with the same separator as Tree, and with Path created as
            // nodes before InitFileTree walks it.
            _absoluteTree = TreeCreate(Path);
            _absoluteTree.PathSeparator = PathSeparator;
            _absoluteTree.CreateDirectory(Path);
        }

        #endregion New Method For Abstract Method In Base

        #region Implementation of abstract method in base

        public override bool Connect()
        {
            try
            {
                // An existing session is dropped first, so a reconnect always starts from a fresh
                // login and a fresh AbsoluteTree.
                if (IsConnected)
                {
                    Disconnect();
                }
                InitAbsoluteTree();
                m_proxy = new DeviceConfigContract(_appTokenPath, _userTokenPath);
                // A failed quiet login returns false without touching Tree.
                if (!m_proxy.LoginGoogleDriveQuietly())
                {
                    return false;
                }
                Log.Error(String.Format("about:{0}", m_proxy.UserName));
                var rootNode = Tree.FindDirectory(null);
                rootNode.DirectoryObject = InitFileTree(null,null);
                if (rootNode.DirectoryObject == null)
                {
                    // Thrown on purpose so that the catch below turns it into a false result
                    // instead of a scan of an unresolved root.
                    throw new NullReferenceException("root entry should not be null");
                }
                ScanGoogleDrive(rootNode);
                // With a null start id, the first Pulse lists the whole changes history, and the
                // ScanTime filter drops everything earlier than the end of the full scan.
                StartChangeId=null;
                ScanTime = DateTime.Now;
                return true;
            }
            catch (Exception e)
            {
                // Every failure, including cancellation, is logged and reported as false.
                Log.Error(e.ToString());
                return false;
            }

        }
        public override void Disconnect()
        {
            // Logs off and drops the session and AbsoluteTree; Tree and the entries it holds are
            // left in place.
            if (m_proxy != null)
            {
                m_proxy.Logoff();
            }
            m_proxy = null;
            _absoluteTree = null;//release memory
        }

        public override bool Rename(string originalPath,string name)
        {
            // Renames only the local node, with no Drive call; a path that is not found gives
            // false.
            var node= Tree.FindNode(originalPath);
            if (node == null)
            {
                return false;
            }
            node.Rename(name);
            return true;
        }
        public override void DeleteDirectory(string path)
        {
            try
            {
                var node = Tree.FindDirectory(path);
                // A missing node, or one never resolved to a Drive entry, is ignored silently.
                if (node == null || node.DirectoryObject == null) return;
                var entry = node.DirectoryObject as JsonObject;
                var id = entry.GetValue<string>("id");
                // Removes the folder only from its first parent. The local node is deleted only
                // after the remote call succeeds.
                var parId = entry.GetValue<List<JsonValue>>("parents")[0].GetValue<string>("id");
                // Waiting with Token means a cancellation throws, and it is logged and rethrown
                // like any other failure.
                m_proxy.Api.ChildrenOperations.DeleteSync(parId, id).Wait(Token);
                Tree.DeleteDirectory(node);
            }
            catch (Exception e)
            {
                Log.Error(e.ToString());
                throw;
            }
        }

        protected override IFile CreateFileObject(string filename, string filePath)
        {
            try
            {
                Log.ErrorFormat("create fileObject,name:{0},path:{1}",filename,filePath);
                // The file object is built from name and path only; failures are logged and
                // rethrown.
                return new GoogleDriveFile(this, filename, filePath);
            }
            catch (Exception e)
            {
                Log.Error(e.ToString());
                throw;
            }
        }
        public override void DeleteFile(string path)
        {
            // Does nothing unless SyncDelete is on, so the local tree also keeps the file.
            if (!SyncDelete) return;
            try
            {
                var file = (GoogleDriveFile)TreeFindFile(path);
                if (file != null && file.Data.ContainsName("id"))
                {
                    // Any pending ProcessTask on the file is awaited before the remote delete is
                    // issued.
                    if (file.ProcessTask != null)
                    {
                        file.ProcessTask.Wait(Token);
                    }
                    m_proxy.Api.FilesOperations.DeleteSync(file.Data.GetValue<string>("id")).Wait(Token);
                    
                }
                // A file without an id is only logged and removed locally, with no remote call.
                if (file!=null && !file.Data.ContainsName("id"))
                {
                    Log.ErrorFormat("DeleteFile have no id,path:{0},data:{1}",path,file.Data.ToString());
                }
                TreeRemoveFile(file);
            }
            catch (Exception e)
            {
                Log.Error(e.ToString());
                throw;
            }
        }

        #endregion Implementation of abstract method in base
        #region Pulse & Events Handling
        public override void Pulse()
        {
            try
            {
                // Without a handler, changes are not fetched, so StartChangeId stays put and the
                // changes are read on a later Pulse.
                if (FileEventHandler==null)
                {
                    return;
                }
                RetrieveAllChanges(Tree.FindDirectory(null));
                foreach (FileSystemEventArg eventArg in EventQueue.Events)
                {
                    if (eventArg==null)
                    {
                        continue;
                    }
                    // A failing handler is logged, and the remaining events are still delivered.
                    try
                    {
                        FileEventHandler(this, eventArg);
                    }
                    catch (Exception e)
                    {
                        //Ignore any error caused by commit process
                        Log.Error(e.ToString());
                    }
                }
                // Clears the delivered events, then retries earlier failed tasks; failures outside
                // the handler calls are logged and rethrown.
                EventQueue.Clear(EventQueue.Events.Count());
                RetryFailedTasks();
            }
            catch (Exception e)
            {
                Log.Error(e.ToString());
                throw;
            }
        }
        #endregion Pulse
    }
}
