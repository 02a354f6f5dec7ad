using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Spring.Rest.Client;
using Spring.Http;
using Spring.IO;
using Spring.Json;
using Spring.Http.Converters;
using Spring.Http.Converters.Feed;
using Spring.Http.Converters.Json;
using Spring.Http.Converters.Xml;
using Spring.Http.Client;
using Spring.Social.OAuth1;
using Spring.Social.Dropbox;
using Spring.Social.Dropbox.Api;
using Spring.Social.Dropbox.Connect;

namespace DropClient
{
    /// <summary>
    /// Dropbox proxy class
    /// </summary>
    public class DropboxProxy
    {
        #region protected/internal miscellaneous classes

        /// <summary>
        /// Shared state for one multithreaded download: the destination stream, the total size, the
        /// start time and a byte counter. Fragment tasks run concurrently, so the counter is
        /// changed only through Interlocked. FileFragmentDownloadAction also locks on this object
        /// around each seek-and-write on DestStream.
        /// </summary>
        protected internal class DownloadStateData
        {
            public DownloadStateData(string fn, long fsize, Stream stream, IDownloadProcWatcher wt)
            {
                filesize = fsize;
                // The clock starts when the state object is built, before any fragment task runs,
                // so every speed computed from Millisecond includes the time taken by the first
                // requests.
                downloadStart = DateTime.Now;
                watcher = wt;
                filename = fn;
                streamToWrite = stream;
            }

            public Stream DestStream
            {
                get
                {
                    return streamToWrite;
                }
            }

            /// <summary>
            /// Recomputed from DateTime.Now on every read, so two reads give different values;
            /// MultithreadDownloadFileAction reads it once after all fragments finish to get the
            /// whole-file time.
            /// </summary>
            public double Millisecond
            {
                get
                {
                    TimeSpan ts = DateTime.Now - downloadStart;

                    return ts.TotalMilliseconds;
                }
            }

            public long FileSize
            {
                get
                {
                    return filesize;
                }
            }

            /// <summary>
            /// Atomically adds inc to the running total and returns the new total, so two fragments
            /// finishing at once both get counted.
            /// </summary>
            public long AddDownloadedSize(long inc)
            {
                return Interlocked.Add(ref downloadedSize, inc);
            }

            /// <summary>
            /// Returns the running total without changing it, read atomically so the 64-bit value
            /// is never torn on a 32-bit process.
            /// </summary>
            public long GetSizeHasDownloaded(long inc)
            {
                return Interlocked.Read(ref downloadedSize);
            }

            /// <summary>
            /// Adds a finished fragment's size and tells the watcher the average speed since the
            /// start in bytes per second. Example: a total of 3145728 bytes after 1500 ms gives
            /// 3145728 / 1.5 = 2097152 bytes per second. The elapsed time is read before the
            /// counter is updated.
            /// </summary>
            public void Report(long inc)
            {
                double ms = Millisecond;

                long dls = AddDownloadedSize(inc);

                if (watcher != null)
                {
                    double speed = 0.0;

                    // A zero elapsed time would divide by zero, so the speed then stays 0 and the
                    // watcher is still called.
                    if (ms.CompareTo(0.0) != 0)
                    {
                        speed = dls / (ms / 1000.0);
                    }

                    // The cast to int drops the fractional part of the speed.
                    watcher.CurrentState(filename, filesize, dls, (int)speed);
                }
            }

            /// <summary>
            /// One stream shared by all fragment tasks of a download; MultithreadDownloadFileAction
            /// creates it and closes it in its finally block after every task has been waited on.
            /// </summary>
            protected Stream streamToWrite = null;

            protected readonly string filename;
            protected long filesize;
            protected long downloadedSize = 0L;
            /// <summary>
            /// Overwritten by the constructor with DateTime.Now; the MinValue initializer is never
            /// seen by Millisecond.
            /// </summary>
            protected System.DateTime downloadStart = System.DateTime.MinValue;
            /// <summary>
            /// May be null, in which case Report only updates the counter.
            /// </summary>
            protected IDownloadProcWatcher watcher = null;
        }

        /// <summary>
        /// Describes one byte range of the remote file for a fragment task: sizeToDownload bytes
        /// starting at startPosition, plus the shared download state and the cancellation token of
        /// the whole download.
        /// </summary>
        protected internal class FileFragmentDownloadActionData
        {
            public DownloadStateData stateData;
            public readonly long startPosition;
            public readonly long sizeToDownload;
            public readonly string uri;
            public CancellationToken canceller = CancellationToken.None;

            public FileFragmentDownloadActionData(DownloadStateData dsd, long start, long len, string where, CancellationToken can)
            {
                stateData = dsd;
                startPosition = start;
                sizeToDownload = len ;
                uri = where;
                canceller = can;
            }
        }

        /// <summary>
        /// Parameters of one whole-file download task, used by both DownloadFileAction and
        /// MultithreadDownloadFileAction. The constructor normalizes the chunk size held in memory.
        /// </summary>
        protected internal class DownloadFileActionData
        {
            public DownloadFileActionData(string fn, string uriPath, Entry etr, long fs, int mem, IDownloadProcWatcher wh, CancellationToken cancellationToken)
            {
                filename = fn;
                // Only the name part of the local path is kept here; CallWatcher and
                // DownloadStateData pass it to the watcher.
                filenameex = Path.GetFileName(filename);

                uri = uriPath;

                entry = etr;

                // A chunk size is accepted only when it is strictly between 1 KiB and 100 MiB;
                // anything else, including zero or negative values, becomes 64 KiB. Example: 512
                // becomes 65536, while 2097152 is kept.
                if ((mem > 1024) && (mem < (100 * 1024 * 1024)))
                {
                    memory = mem;
                }
                else
                {
                    memory = 64 * 1024;
                }

                filesize = fs;
                // The chunk is clamped to the file size so the first request never asks past the
                // end. Example: a 10000-byte file with a 65536-byte chunk gets memory = 10000; a
                // zero-byte file gets memory = 0.
                if (memory > fs)
                {
                    memory = (int)fs;
                }

                watcher = wh;

                canceller = cancellationToken;
            }

            public string filename = null;
            public string filenameex = null;
            public string uri = null;
            public Entry entry = null;
            public int memory = 0;
            public long filesize = 0L;
            public IDownloadProcWatcher watcher = null;
            public CancellationToken canceller = CancellationToken.None;
        }

        #endregion

        #region ctor & protected/internal methods
        public DropboxProxy()
        {

        }
        /// <summary>
        /// Separator used in remote Dropbox paths, independent of the local platform's separator.
        /// </summary>
        public static char PathSeperator
        {
            get
            {
                return '/';
            }
        }
        /// <summary>
        /// True only while an API instance exists and reports itself authorized; Logoff,
        /// RequestUserToken and a failed quiet login all set m_dropbox to null, which makes this
        /// false.
        /// </summary>
        public bool IsAuthorized
        {
            get
            {
                return (null != m_dropbox) && m_dropbox.IsAuthorized;
            }
        }

        protected IDropbox DropApi
        {
            get
            {
                return m_dropbox;
            }
        }

        /// <summary>
        /// Speed in bytes per second of the last multithreaded download, read and written with
        /// Interlocked because it is set from a task thread. MultithreadDownloadFileAction uses it
        /// to size its fragments.
        /// </summary>
        protected long LastDownloadSpeed
        {
            get
            {
                return Interlocked.Read(ref m_lastTimeDownloadSpeed);
            }

            set
            {
                Interlocked.Exchange(ref m_lastTimeDownloadSpeed, value);
            }
        }
        #endregion

        #region public properties
        /// <summary>
        /// The profile reference is copied under the lock and read outside it; an empty string is
        /// returned while no profile is loaded, for example after Logoff or when the profile
        /// request failed.
        /// </summary>
        public string UserName
        {
            get
            {
                DropboxProfile profile = null;
                lock (this)
                {
                    profile = m_userProfile;
                }

                if (null != profile)
                {
                    return profile.DisplayName;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Same pattern as UserName, returning the profile's email or an empty string.
        /// </summary>
        public string UserEmail
        {
            get
            {
                DropboxProfile profile = null;
                lock (this)
                {
                    profile = m_userProfile;
                }

                if (null != profile)
                {
                    return profile.Email;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// After RequestUserToken has fetched a request token, m_appToken holds that request token,
        /// so this returns its value instead of the app key passed in.
        /// </summary>
        public string AppPublicToken
        {
            get
            {
                if (null != m_appToken)
                {
                    return m_appToken.Value;
                }

                return null;
            }
        }

        public string AppPrivateToken
        {
            get
            {
                if (null != m_appToken)
                {
                    return m_appToken.Secret;
                }

                return null;
            }
        }

        /// <summary>
        /// Replaces the stored app token pair; AppPublicToken and AppPrivateToken read from it.
        /// </summary>
        protected void SetAppToken(string publicToken, string privateToken)
        {
            m_appToken = new OAuthToken(publicToken, privateToken);
        }

        public string UserPublicToken
        {
            get
            {
                if (null != m_userToken)
                {
                    return m_userToken.Value;
                }

                return null;
            }
        }

        public string UserPrivateToken
        {
            get
            {
                if (null != m_userToken)
                {
                    return m_userToken.Secret;
                }

                return null;
            }
        }

        /// <summary>
        /// Replaces the stored user access token pair that LoginDropboxQuietly uses to build the
        /// API instance.
        /// </summary>
        protected void SetUserToken(string publicToken, string privateToken)
        {
            m_userToken = new OAuthToken(publicToken, privateToken);
        }
        #endregion

        #region public api methods
        /// <summary>
        /// Restores a session from stored app and user token pairs without any UI. All four strings
        /// must be non-empty, or it returns false without touching state. The tokens are stored
        /// before the network calls, so they stay set even when the login then fails.
        /// </summary>
        public bool LoginDropboxQuietly(string appPublicToken, string appPrivateToken, 
            string userPublicToken, string userPrivateToken)
        {
            if (string.IsNullOrEmpty(appPublicToken) || string.IsNullOrEmpty(appPrivateToken)
                || string.IsNullOrEmpty(userPublicToken) || string.IsNullOrEmpty(userPrivateToken))
            {
                return false;
            }

            SetAppToken(appPublicToken, appPrivateToken);
            SetUserToken(userPublicToken, userPrivateToken);

            // Full access level is requested for the service provider, the same level
            // RequestUserToken uses.
            DropboxServiceProvider serviceProvider = new DropboxServiceProvider(
                AppPublicToken, AppPrivateToken, AccessLevel.Full);

            try
            {
                m_dropbox = serviceProvider.GetApi(m_userToken.Value, m_userToken.Secret);

                // Result blocks the calling thread until the profile arrives; a failed request
                // surfaces here as an exception and goes to the catch below.
                m_userProfile = m_dropbox.GetUserProfileAsync().Result;

                // Sleep(0) gives up the rest of the thread's time slice.
                System.Threading.Thread.Sleep(0);
            }
            catch (System.Exception)
            {
                // A rejected token leaves the proxy unauthorized.
                m_dropbox = null;
                return false;
            }

            // Reached only after GetApi and the profile request both succeeded.
            return (null != m_dropbox);
        }

        /// <summary>
        /// request public token and private token
        /// </summary>
        /// <param name="appPublicToken"></param>
        /// <param name="appPrivateToken"></param>
        /// <returns></returns>
        public bool RequestUserToken(string appPublicToken, string appPrivateToken)
        {
            // Runs the interactive OAuth1 flow: fetch a request token, build the authorize URL,
            // show it in frmAuth, then exchange the request token for an access token, build the
            // API and load the profile. Both app strings must be non-empty.
            if (string.IsNullOrEmpty(appPublicToken) || string.IsNullOrEmpty(appPrivateToken))
            {
                return false;
            }

            // reset api instance
            m_dropbox = null;

            // The user token is cleared here so the user token properties return null until the
            // exchange below succeeds.
            m_userToken = null;
            SetAppToken(appPublicToken, appPrivateToken);

            DropboxServiceProvider serviceProvider = new DropboxServiceProvider(
                AppPublicToken, AppPrivateToken, AccessLevel.Full);

            try
            {
                // Waits for the request token; any exception from the fetch is swallowed by the
                // empty catch.
                using (Task<OAuthToken> task = serviceProvider.OAuthOperations.FetchRequestTokenAsync(null, null))
                {
                    // The request token replaces the app token pair, so the AppPublicToken passed
                    // to BuildAuthorizeUrl and the token wrapped for the exchange below are this
                    // request token.
                    m_appToken = task.Result;
                }
            }
            catch (System.Exception)
            {

            }

            if (null == m_appToken)
            {
                return false;
            }

            OAuth1Parameters parameters = new OAuth1Parameters();
            // The authorize URL is built from the current m_appToken value through AppPublicToken,
            // with default OAuth1 parameters.
            string authenticateUrl = serviceProvider.OAuthOperations.BuildAuthorizeUrl(
                AppPublicToken, 
                parameters);

            if (string.IsNullOrEmpty(authenticateUrl))
            {
                return false;
            }

            try
            {
                // Creates a WebBrowser control that is never shown and navigates it to the Dropbox
                // logout page; any exception is ignored.
                System.Windows.Forms.WebBrowser webBrowser = new System.Windows.Forms.WebBrowser();
                webBrowser.Navigate("https://www.dropbox.com/logout");
            }
            catch (System.Exception)
            {
            }

            // ShowDialog blocks until the form closes; its result is not checked, and the exchange
            // below runs after it closes in every case.
            using (frmAuth auth = new frmAuth(authenticateUrl))
            {
                auth.ShowDialog();
            }

            try
            {
                // Wraps the request token with a null verifier for the access-token exchange.
                AuthorizedRequestToken requestToken = new AuthorizedRequestToken(m_appToken, null);

                m_userToken = serviceProvider.OAuthOperations.ExchangeForAccessTokenAsync(requestToken, null).Result;

                if (null == m_userToken)
                {
                    return false;
                }

                // GetApi uses the new access token pair; IsAuthorized reads m_dropbox, so it
                // becomes true from this point if the instance reports authorized.
                m_dropbox = serviceProvider.GetApi(m_userToken.Value, m_userToken.Secret);

                if (null == m_dropbox)
                {
                    return false;
                }

                m_userProfile = m_dropbox.GetUserProfileAsync().Result;

                System.Threading.Thread.Sleep(0);
            }
            catch (System.Exception)
            {
                // Returns true only when the API instance was already built, meaning the failure
                // came from the profile request; m_userProfile then stays unchanged and may be
                // null, and UserName returns an empty string.
                return (null != m_dropbox);
            }

            return true;
        }

        /// <summary>
        /// logoff without doing anything else
        /// </summary>
        public void Logoff()
        {
            // The app token is kept, so only the session ends; a later login needs the user tokens
            // again.
            m_dropbox = null;
            m_userToken = null;
            m_userProfile = null;
        }

        /// <summary>
        /// get meta data of directory
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="hash"></param>
        /// <returns></returns>
        public Entry GetDirectoryInfo(string uri, string hash)
        {
            // Returns the directory's metadata with its listing, or null when not authorized, on
            // any failure, or when the path names a file.
            if (!IsAuthorized)
            {
                return null;
            }

            // A null path is replaced by the empty string before the request.
            if (null == uri)
            {
                uri = string.Empty;
            }

            try
            {
                MetadataParameters metaParameter = new MetadataParameters();
                // The hash is sent only when non-empty; an empty or null hash leaves the parameter
                // unset.
                if (!string.IsNullOrEmpty(hash))
                {
                    metaParameter.Hash = hash;
                }

                metaParameter.IncludeContents = true;
                // Deleted entries are excluded from the listing.
                metaParameter.IncludeDeleted = false;

                // Blocks until the metadata request finishes; an exception from it lands in the
                // catch and yields null.
                Entry data = DropApi.GetMetadataAsync(uri, metaParameter).Result;

                if (null == data)
                {
                    return null;
                }

                if (!data.IsDirectory)
                {
                    return null;
                }

                return data;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// get meta data of directory
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="hash"></param>
        /// <returns></returns>
        public bool GetDirectoryInfoAsync(string uri, string hash, object userObj, TaskCompleteCallback cb)
        {
            // Starts the directory metadata request and returns true once the continuation is
            // attached; the result arrives later through cb. It returns false without calling cb
            // when cb is null, when not authorized, or when starting the request throws.
            if (null == cb)
            {
                return false;
            }

            if (!IsAuthorized)
            {
                return false;
            }

            if (null == uri)
            {
                uri = string.Empty;
            }

            try
            {
                MetadataParameters metaParameter = new MetadataParameters();
                metaParameter.IncludeContents = true;
                metaParameter.IncludeDeleted = false;
                if (!string.IsNullOrEmpty(hash))
                {
                    metaParameter.Hash = hash;
                }

                Task<Entry> task = DropApi.GetMetadataAsync(uri);

                Action<Task<Entry>> a = null;
                if (null == a)
                {
                    // The continuation runs once the task has ended in any state. Reading Result
                    // from a faulted or canceled task throws, which is swallowed so data stays
                    // null.
                    a = delegate(Task<Entry> t)
                        {
                            Entry data = null;

                            // get data
                            try
                            {
                                data = t.Result;
                            }
                            catch (System.Exception)
                            {
                            }

                            // The success flag reports only the task state, so a request that
                            // finished but returned a file gives cb(true, null, userObj), while a
                            // faulted one gives cb(false, null, userObj).
                            if ((null == data) || !(data.IsDirectory))
                            {
                                cb(!t.IsCanceled && !t.IsFaulted && t.IsCompleted, null, userObj);
                                return;
                            }

                            cb(!t.IsCanceled && !t.IsFaulted && t.IsCompleted, data, userObj);
                            return;
                        };
                }

                // The continuation is not marshalled to any particular thread here, so cb can run
                // on a worker thread rather than the caller's thread.
                task.ContinueWith(a);
            }
            catch (System.Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// get meta data of file
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="hash"></param>
        /// <returns></returns>
        public Entry GetFileInfo(string uri, string hash)
        {
            // Returns file metadata, or null when not authorized, when the path is empty, on
            // failure, or when the path names a directory.
            if (!IsAuthorized || string.IsNullOrEmpty(uri))
            {
                return null;
            }

            try
            {
                MetadataParameters metaParameter = new MetadataParameters();
                metaParameter.IncludeContents = false;
                metaParameter.IncludeDeleted = false;
                // Contents and deleted entries are not requested, and the file limit is set to
                // one.
                metaParameter.FileLimit = 1;

                Entry data = DropApi.GetMetadataAsync(uri, metaParameter).Result;
                if (null == data)
                {
                    return null;
                }

                if (data.IsDirectory)
                {
                    return null;
                }

                return data;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// get meta data of file
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="hash"></param>
        /// <returns></returns>
        public bool GetFileInfoAsync(string uri, string hash, object userObj, TaskCompleteCallback cb)
        {
            // Callback form of GetFileInfo; both cb and a non-empty path are required, and unlike
            // the blocking version a non-empty hash is sent with the request.
            if ((null == cb) || string.IsNullOrEmpty(uri))
            {
                return false;
            }

            if (!IsAuthorized)
            {
                return false;
            }

            try
            {
                MetadataParameters metaParameter = new MetadataParameters();
                metaParameter.IncludeContents = false;
                metaParameter.IncludeDeleted = false;

                if (!string.IsNullOrEmpty(hash))
                {
                    metaParameter.Hash = hash;
                }

                Task<Entry> task = DropApi.GetMetadataAsync(uri, metaParameter);

                Action<Task<Entry>> a = null;
                if (null == a)
                {
                    a = delegate(Task<Entry> t)
                    {
                        Entry data = null;

                        // get data
                        try
                        {
                            data = t.Result;
                        }
                        catch (System.Exception)
                        {
                        }

                        // A directory is reported as a null entry while the flag still shows
                        // whether the task itself succeeded, e.g. cb(true, null, userObj) for a
                        // folder path.
                        if ((null == data) || data.IsDirectory)
                        {
                            cb(!t.IsCanceled && !t.IsFaulted && t.IsCompleted, null, userObj);
                            return;
                        }

                        cb(!t.IsCanceled && !t.IsFaulted && t.IsCompleted, data, userObj);
                        return;
                    };
                }

                task.ContinueWith(a);
            }
            catch (System.Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// upload file
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="uri"></param>
        /// <param name="bOverwrite"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public Entry UploadFile(string filename, string uri, bool bOverwrite, CancellationToken cancellationToken)
        {
            // Uploads a local file to the remote path with the given overwrite flag and blocks
            // until the server returns the new entry; any failure, including cancellation through
            // the token, gives null.
            if (!IsAuthorized)
            {
                return null;
            }

            // The local file must exist at call time; it is read through a Spring FileResource.
            if (string.IsNullOrEmpty(filename) || string.IsNullOrEmpty(uri) || !File.Exists(filename))
            {
                return null;
            }

            try
            {
                FileResource fileRes = new FileResource(filename);

                Entry entry = DropApi.UploadFileAsync(fileRes, uri, bOverwrite, null, cancellationToken).Result;

                return entry;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// upload file
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="uri"></param>
        /// <param name="bOverwrite"></param>
        /// <param name="canceller"></param>
        /// <returns></returns>
        public Entry UploadFile(string filename, string uri, bool bOverwrite, CancellationTokenSource canceller)
        {
            // Same as the overload above, but takes a token source; a null source means the upload
            // cannot be cancelled.
            if (!IsAuthorized)
            {
                return null;
            }

            if (string.IsNullOrEmpty(filename) || string.IsNullOrEmpty(uri) || !File.Exists(filename))
            {
                return null;
            }

            try
            {
                FileResource fileRes = new FileResource(filename);

                Task<Entry> task = DropApi.UploadFileAsync(fileRes, uri, bOverwrite, null,
                    null == canceller ? CancellationToken.None : canceller.Token);

                if (null == task)
                {
                    return null;
                }

                Entry entry = task.Result;

                return entry;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// upload file asynchronously
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="uri"></param>
        /// <param name="bOverwirte"></param>
        /// <param name="userState"></param>
        /// <param name="cancellationToken"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public bool UploadFileAsync(string filename, string uri, bool bOverwirte, object userState, CancellationToken cancellationToken, TaskCompleteCallback cb)
        {
            // Starts an upload and returns true once the continuation is attached. cb may be null,
            // in which case the upload still runs and nobody is told the outcome.
            if (!IsAuthorized)
            {
                return false;
            }

            if (string.IsNullOrEmpty(filename) || string.IsNullOrEmpty(uri) || !File.Exists(filename))
            {
                return false;
            }

            try
            {
                FileResource fileRes = new FileResource(filename);

                Task<Entry> task = DropApi.UploadFileAsync(fileRes, uri, bOverwirte, null, cancellationToken);

                Action<Task<Entry>> action = null;
                if (null == action)
                {
                    action = delegate(Task<Entry> t)
                    {
                        if (null != cb)
                        {
                            Entry entry = null;

                            try
                            {
                                // A failed or canceled upload leaves entry null, so cb then
                                // receives (false, null, userState).
                                entry = t.Result;
                            }
                            catch (Exception)
                            {

                            }

                            cb(!t.IsCanceled && !t.IsFaulted && t.IsCompleted, entry, userState);
                        }
                    };
                }

                task.ContinueWith(action);

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// download file and return it as a stream object
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public Stream DownloadFile(string uri)
        {
            // Downloads the whole file into memory in one request and returns it as a read-only
            // MemoryStream over the received bytes. An empty file gives null, the same as a
            // failure.
            if (!IsAuthorized || string.IsNullOrEmpty(uri))
            {
                return null;
            }

            try
            {
                DropboxFile df = DropApi.DownloadFileAsync(uri).Result;

                if ((df == null) || (df.Content == null) || (df.Content.Length <= 0))
                {
                    return null;
                }

                return new MemoryStream(df.Content, false);
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Requests length bytes starting at offset and returns the received bytes, or null when
        /// not authorized, on failure, or when nothing was returned.
        /// </summary>
        public byte[] DownloadPartial(string uri, long offset, long length, CancellationToken canceller)
        {
            if (!IsAuthorized || string.IsNullOrEmpty(uri))
            {
                return null;
            }

            try
            {
                DropboxFile df = DropApi.DownloadPartialFileAsync(uri, offset, length, null, canceller).Result;

                if ((df == null) || (df.Content == null) || (df.Content.Length <= 0))
                {
                    return null;
                }

                return df.Content;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Downloads a file into a caller-owned writable stream in chunks of memLimit bytes and
        /// returns its metadata; the stream is neither flushed nor closed. The loop advances by
        /// memLimit, so a positive memLimit is required.
        /// </summary>
        public Entry DownloadFile(Stream stream, string uri, long memLimit, CancellationTokenSource canceller)
        {
            if (!IsAuthorized || string.IsNullOrEmpty(uri))
            {
                return null;
            }

            if ((null == stream) || !(stream.CanWrite))
            {
                return null;
            }

            try
            {
                // The size comes from a separate metadata request made before the first chunk.
                Entry entry = DropApi.GetMetadataAsync(uri).Result;

                if (null == entry)
                {
                    return null;
                }

                long fileSize = entry.Bytes;

                // The chunk never exceeds the file size; for a zero-byte file the loop below is
                // skipped and the entry is returned without writing anything.
                if (memLimit > fileSize)
                {
                    memLimit = fileSize;
                }

                long dledSize = 0L;

                CancellationToken cancellationToken = (null == canceller) 
                    ? CancellationToken.None : canceller.Token;

                // The offset moves by the requested size. Example: fileSize 250 and memLimit 100
                // give requests (0,100), (100,100) and (200,50), after which dledSize is 250 and
                // the loop ends.
                while (dledSize < fileSize)
                {
                    DropboxFile df = DropApi.DownloadPartialFileAsync(uri, dledSize, memLimit, null, cancellationToken).Result;

                    if (null == df)
                    {
                        return null;
                    }

                    dledSize += memLimit;
                    if (memLimit > (fileSize - dledSize))
                    {
                        memLimit = fileSize - dledSize;
                    }

                    // Writes whatever content came back, so the stream receives the received
                    // length even when it differs from the requested one.
                    stream.Write(df.Content, 0, df.Content.Length);
                }

                return entry;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Forwards progress to the watcher when one was given, using the file name without its
        /// directory.
        /// </summary>
        protected void CallWatcher(DownloadFileActionData data, long fs, long dls, int avg)
        {
            if (null != data.watcher)
            {
                data.watcher.CurrentState(data.filenameex, fs, dls, avg);
            }
        }

        /// <summary>
        /// Task body for a sequential download into a local file. Bad input and failed requests are
        /// thrown as exceptions so the task faults, which DoFinalWorkOfDownloadTask reads as
        /// failure. The first chunk is fetched before the file is created, so a failed first
        /// request leaves no file behind.
        /// </summary>
        protected Entry DownloadFileAction(object obj)
        {
            if (null == obj)
            {
                throw new Exception(@"task data is null");
            }

            DownloadFileActionData data = obj as DownloadFileActionData;
            if (null == data)
            {
                throw new Exception(@"wrong data type");
            }

            long tmpdls = 0L;

            DateTime dt = DateTime.Now;
            double sec = 0.0;
            double avg = 0.0;

            long offset = 0L;
            DropboxFile df = null;
            try
            {
                df = DropApi.DownloadPartialFileAsync(data.uri, offset, data.memory, null, data.canceller).Result;
            }
            catch (System.Exception)
            {
            }

            // Empty content is accepted only for a zero-byte file; for any other size an empty
            // first chunk fails the task.
            if ((null == df) || (null == df.Content) || ((df.Content.Length <= 0) && (data.filesize > 0L)))
            {
                throw new Exception(@"download fail");
            }

            // download target size
            long dlsize = data.filesize;

            // remains
            long remains = dlsize - data.memory;

            // make the directory
            string dir = Path.GetDirectoryName(data.filename);
            // Missing parent directories of the target are created first.
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            // create target file
            FileStream fs = File.Create(data.filename, data.memory, FileOptions.SequentialScan);

            if (null == fs)
            {
                throw new Exception(string.Format("fail to create file:\"{0}\"", data.filename));
            }

            try
            {
                int len = df.Content.Length;

                // write
                fs.Write(df.Content, 0, len);

                // The progress count adds the requested chunk size, not the received length.
                tmpdls += data.memory;

                // time spend
                TimeSpan ts = DateTime.Now - dt;
                sec = ts.TotalSeconds;

                // The watcher is called only when some time has elapsed, which avoids dividing by
                // zero.
                if (sec.CompareTo(0.0) != 0)
                {
                    avg = tmpdls / sec;

                    CallWatcher(data, data.filesize, tmpdls, (int)avg);
                }

                // loop to download
                while (remains > 0L)
                {
                    // The offset moves by the length actually received in the previous chunk.
                    // Example: a 150000-byte file with 65536-byte chunks leaves 84464 after the
                    // first; the next request at 65536 leaves 18928; the last request is clamped
                    // to 18928 at offset 131072 and brings remains to 0.
                    offset += len;
                    if (data.memory > remains)
                    {
                        // The last chunk is shrunk to the bytes still missing; the change is
                        // written into data, which the rest of this task reads.
                        data.memory = (int)remains;
                    }

                    df = DropApi.DownloadPartialFileAsync(data.uri, offset, data.memory, null, data.canceller).Result;

                    if ((null == df) || (null == df.Content) || (df.Content.Length <= 0))
                    {
                        throw new Exception(@"file download fail");
                    }

                    tmpdls += data.memory;

                    // time spend
                    sec = (DateTime.Now - dt).TotalSeconds;
                    if (sec.CompareTo(0.0) != 0)
                    {
                        avg = tmpdls / sec;

                        CallWatcher(data, data.filesize, tmpdls, (int)avg);
                    }

                    len = df.Content.Length;
                    fs.Write(df.Content, 0, len);

                    remains -= len;
                }
            }
            finally
            {
                // The file is closed even when a chunk fails; a partial file stays on disk, and
                // for temp files DoFinalWorkOfDownloadTask deletes it.
                if (null != fs)
                {
                    fs.Close();
                    fs = null;
                }
            }

            // Any difference between the bytes received and the expected size, e.g. a negative
            // count when more data arrived, faults the task.
            if (remains != 0)
            {
                throw new Exception(@"file download fail");
            }

            // The metadata of the last partial response becomes the task's result.
            Entry entry = df.Metadata;
            return entry;
        }

        /// <summary>
        /// Task body for a parallel download. It sizes fragments from the last measured speed,
        /// keeps up to sMaxDownloadThreadLimit fragment tasks running, and starts the next fragment
        /// in file order whenever one finishes. It then waits for all of them, records the overall
        /// speed and faults the task if any fragment failed.
        /// </summary>
        protected Entry MultithreadDownloadFileAction(object obj)
        {
            if (null == obj)
            {
                throw new Exception(@"task data is null");
            }

            DownloadFileActionData data = obj as DownloadFileActionData;
            if (null == data)
            {
                throw new Exception(@"wrong data type");
            }

            Entry entry = data.entry;
            if (null == entry)
            {
                // When no entry was supplied, its metadata is fetched here; an unreachable service
                // faults the task.
                entry = GetFileInfo(data.uri, null);
            }

            if (null == entry)
            {
                throw new Exception(@"service unavailable");
            }

            // make the directory
            string dir = Path.GetDirectoryName(data.filename);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            // create target file
            FileStream fs = File.Create(data.filename, data.memory, FileOptions.RandomAccess);

            if (null == fs)
            {
                throw new Exception(string.Format("fail to create file:\"{0}\"", data.filename));
            }

            // A stream that cannot seek or write ends the task with a null result rather than an
            // exception; the callers treat a null result as failure.
            if (!fs.CanSeek || !fs.CanWrite)
            {
                fs.Close();
                fs = null;

                return null;
            }

            // download target size
            long dlsize = entry.Bytes;

            // make size of fs
            fs.SetLength(dlsize);

            long memory = data.memory;
            if (memory > dlsize)
            {
                memory = dlsize;
            }

            // speed of last download
            long lastSpeed = LastDownloadSpeed;

            // one time continuous downloading limit
            long maxContinuousPerTime = 2L * lastSpeed;

            if (maxContinuousPerTime < (1 << 10))
            {
                maxContinuousPerTime = (1 << 10);
            }

            // default thread load
            long defaultThreadLoad = 1;

            // calculate proper fragment size
            if (memory > maxContinuousPerTime)
            {
                // The number of parallel tasks is the chunk size divided by the fragment size.
                // Example: memory 1048576 with 92160-byte fragments gives 11 tasks.
                defaultThreadLoad = (long)(memory / maxContinuousPerTime);
            }
            else if (memory < maxContinuousPerTime)
            {
                // A chunk smaller than one fragment shrinks the fragment to the chunk size and
                // keeps one task, e.g. 65536 and 92160 give one task fetching 65536 bytes at a
                // time.
                maxContinuousPerTime = memory;
            }

            // The task count is kept between 1 and sMaxDownloadThreadLimit.
            if (defaultThreadLoad > sMaxDownloadThreadLimit)
            {
                defaultThreadLoad = sMaxDownloadThreadLimit;
            }
            else if (defaultThreadLoad <= 0)
            {
                defaultThreadLoad = 1;
            }

            // memory is already clamped to the file size, so the fragment size is at most dlsize
            // whenever entry.Bytes equals the size passed to DownloadFileActionData; this branch
            // is taken only if the two differ.
            if (dlsize < maxContinuousPerTime)// only one fragment
            {
                fs.Close();
                fs = null;

                throw new Exception(@"Logical error!!!");
            }

            try
            {
                // All fragment tasks share this state object and the open file stream.
                DownloadStateData sd = new DownloadStateData(data.filenameex, dlsize, fs, data.watcher);

                long sp = 0L;
                long remains = dlsize;

                Task[] tasks = new Task[defaultThreadLoad];

                // The first pass starts one fragment per slot in file order. Example: a 2 MiB file
                // with 11 slots of 92160 bytes starts 1013760 bytes of requests, and the loop
                // below feeds the rest.
                for (int i = 0; i < defaultThreadLoad; ++i)
                {
                    remains = dlsize - sp;
                    if (remains <= 0)
                    {
                        break;
                    }

                    long cofs = (remains > maxContinuousPerTime) ? maxContinuousPerTime : remains;

                    tasks[i] = new Task(FileFragmentDownloadAction, 
                        new FileFragmentDownloadActionData(sd, sp, cofs, data.uri, data.canceller), 
                        data.canceller);
                    tasks[i].Start();

                    sp += cofs;
                }

                bool bAbort = false;

                // at least one offset value
                do
                {
                    remains = dlsize - sp;
                    if (remains <= 0)
                    {
                        break;
                    }

                    // waiting for
                    int taskIndexFree = Task.WaitAny(tasks, data.canceller);

                    Task task = tasks[taskIndexFree];

                    // The first failed or canceled fragment stops new dispatching; tasks already
                    // running are still waited on below.
                    if (task.IsCanceled || task.IsFaulted || (false == task.IsCompleted))
                    {
                        bAbort = true;
                        break;
                    }

                    if (remains > 0)
                    {
                        tasks[taskIndexFree].Dispose();

                        // The replacement fragment continues at sp, so fragments are handed out
                        // strictly in increasing offset order.
                        long cofs = (remains > maxContinuousPerTime) ? maxContinuousPerTime : remains;
                        tasks[taskIndexFree] = new Task(FileFragmentDownloadAction, new FileFragmentDownloadActionData(sd, sp, cofs, data.uri, data.canceller), data.canceller);
                        tasks[taskIndexFree].Start();

                        sp += cofs;
                    }
                }
                while (remains > 0);

                // wait all
                Task.WaitAll(tasks, data.canceller);

                double ms = sd.Millisecond;

                if (ms.CompareTo(0.0) != 0)
                {
                    // The speed is measured over the whole file and stored even when the download
                    // is about to fail. Example: 4194304 bytes in 2000 ms give 2097152 bytes per
                    // second, so the next download uses 4194304-byte fragments.
                    LastDownloadSpeed = (long)(((double)dlsize) / (ms / 1000.0));
                }

                if (bAbort)
                {
                    throw new Exception(@"download failed");
                }

                // A final pass fails the download if any task did not run to completion, and
                // disposes each task.
                foreach (Task task in tasks)
                {
                    if (null != task)
                    {
                        if (task.IsCanceled || task.IsFaulted || (false == task.IsCompleted))
                        {
                            bAbort = true;
                            // abort
                        }

                        task.Dispose();
                    }
                }

                if (bAbort)
                {
                    throw new Exception(@"download failed");
                }
            }
            finally
            {
                if (null != fs)
                {
                    fs.Close();
                    fs = null;
                }
            }

            return entry;
        }

        /// <summary>
        /// Task body for one fragment: downloads its range and writes it at its offset in the
        /// shared stream. A missing response, a length different from the requested size, or a
        /// stream that cannot seek throws, which faults the task and makes
        /// MultithreadDownloadFileAction abort.
        /// </summary>
        protected void FileFragmentDownloadAction(object obj)
        {
            if (null == obj)
            {
                throw new Exception(@"null data object");
            }

            FileFragmentDownloadActionData data = obj as FileFragmentDownloadActionData;
            if (null == data)
            {
                throw new Exception(@"wrong type of data object");
            }

            DropboxFile df = DropApi.DownloadPartialFileAsync(data.uri, data.startPosition, data.sizeToDownload, null, data.canceller).Result;

            if ((null != df) && (null != df.Content) && (df.Content.Length == data.sizeToDownload))
            {
                Stream dest = data.stateData.DestStream;

                // The lock keeps each Seek and Write together, so one task cannot move the
                // position between another task's seek and its write.
                lock (data.stateData)
                {
                    if (dest.CanSeek)
                    {
                        dest.Seek(data.startPosition, SeekOrigin.Begin);
                        // The cast to int holds because a fragment size never exceeds data.memory,
                        // which is an int.
                        dest.Write(df.Content, 0, (int)data.sizeToDownload);

                        try
                        {
                            // Report runs inside the lock, so watcher calls are serialized;
                            // exceptions from it are swallowed so a watcher error does not fail a
                            // fragment that was already written.
                            data.stateData.Report(data.sizeToDownload);
                        }
                        catch (System.Exception)
                        {
                        }

                        return;
                    }
                }
            }

            throw new Exception(@"download failed");
        }

        /// <summary>
        /// Runs DownloadFileAction on a new task with the prepared parameters; the token passed to
        /// StartNew cancels the task only if it has not started yet.
        /// </summary>
        protected Task<Entry> InternalDownloadFileAsync(string filename, string uri, Entry entry, long fileSize, int memoryLimit, 
            IDownloadProcWatcher watcher, CancellationToken cancellationToken)
        {
            return Task<Entry>.Factory.StartNew(DownloadFileAction, new DownloadFileActionData(filename, uri, entry, fileSize, memoryLimit, watcher, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Same as InternalDownloadFileAsync but runs the parallel fragment download.
        /// </summary>
        protected Task<Entry> InternalMultithreadDownloadFileAsync(string filename, string uri, Entry entry, long fileSize, int memoryLimit, 
            IDownloadProcWatcher watcher, CancellationToken cancellationToken)
        {
            return Task<Entry>.Factory.StartNew(MultithreadDownloadFileAction, new DownloadFileActionData(filename, uri, entry, fileSize, memoryLimit, watcher, cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Continuation shared by both asynchronous downloads. It reports failure and deletes the
        /// temp file when the task failed or returned null. With a temp file it copies the data to
        /// the target, deletes the temp file and reports the copy's outcome; without one it reports
        /// success.
        /// </summary>
        protected void DoFinalWorkOfDownloadTask(Task<Entry> task, string filename, string tmpFileName, object userState, TaskCompleteCallback cb)
        {
            if (task.IsCanceled || task.IsFaulted || (false == task.IsCompleted))
            {
                if ((false == string.IsNullOrEmpty(tmpFileName)) && File.Exists(tmpFileName))
                {
                    File.Delete(tmpFileName);
                }

                if (null != cb)
                {
                    cb(false, null, userState);
                }
                return;
            }

            Entry tmpEntry = null;
            try
            {
                // Reading Result from a finished task can still throw, for example when it was
                // faulted; that leaves tmpEntry null and takes the failure path below.
                tmpEntry = task.Result;
            }
            catch (System.Exception)
            {
            }

            if (null == tmpEntry)
            {
                if ((false == string.IsNullOrEmpty(tmpFileName)) && File.Exists(tmpFileName))
                {
                    File.Delete(tmpFileName);
                }

                cb(false, null, userState);
                return;
            }

            // move tmp file
            if (false == string.IsNullOrEmpty(tmpFileName))
            {
                if (File.Exists(tmpFileName))
                {
                    FileStream fsr = null;
                    FileStream fswt = null;

                    bool bSucceed = true;

                    try
                    {
                        fsr = File.OpenRead(tmpFileName);
                        // An empty temp file counts as failure even though the download task
                        // succeeded; the entry is still passed to cb.
                        if ((null == fsr) || (0 >= fsr.Length))
                        {
                            cb(false, tmpEntry, userState);

                            File.Delete(tmpFileName);
                            return;
                        }

                        string dir = Path.GetDirectoryName(filename);
                        if (!Directory.Exists(dir))
                        {
                            Directory.CreateDirectory(dir);
                        }

                        // The copy buffer is the smaller of 1 MiB and the temp file's length.
                        // Example: a 300000-byte temp file gives a 300000-byte buffer and a single
                        // read.
                        int fileBufLen = (1 << 20) > fsr.Length ? (int)fsr.Length : (1 << 20);                            
                        // WriteThrough asks the OS to write through its cache to the disk;
                        // File.Create replaces any existing target file.
                        fswt = File.Create(filename, fileBufLen, FileOptions.WriteThrough);

                        if (null == fswt)
                        {
                            fsr.Close();
                            fsr = null;

                            File.Delete(tmpFileName);

                            cb(false, tmpEntry, userState);
                            return;
                        }

                        int num = 0;
                        byte[] buf = new byte[fileBufLen];
                        // Copying stops at a zero-length read or at the first read shorter than
                        // the buffer.
                        while ((0 < (num = fsr.Read(buf, 0, fileBufLen))))
                        {
                            fswt.Write(buf, 0, num);

                            if (num < fileBufLen)
                            {
                                break;
                            }
                        }
                    }
                    catch (System.Exception)
                    {
                        bSucceed = false;
                    }
                    finally
                    {
                        if (null != fsr)
                        {
                            fsr.Close();
                        }

                        if (null != fswt)
                        {
                            fswt.Close();
                        }
                    }

                    // The temp file is deleted after the copy whether or not the copy succeeded.
                    File.Delete(tmpFileName);

                    cb(bSucceed, tmpEntry, userState);
                    return;
                }

                // A temp name was chosen but the file no longer exists, so failure is reported
                // with the entry.
                cb(false, tmpEntry, userState);
                return;
            }

            // call callback
            cb(true, tmpEntry, userState);
        }

        /// <summary>
        /// Starts a sequential download and returns true once the continuation is attached; cb
        /// later receives the outcome from DoFinalWorkOfDownloadTask. It returns false when not
        /// authorized, when either path is empty, or when the metadata cannot be found.
        /// </summary>
        public bool DownloadFileAsync(string filename, string uri, Entry fileEntry, bool bCreateTempFile,
            int memoryLimit, object userState, IDownloadProcWatcher watcher, CancellationToken cancellationToken, 
            TaskCompleteCallback cb)
        {
            if (!IsAuthorized)
            {
                return false;
            }

            if (string.IsNullOrEmpty(filename) || string.IsNullOrEmpty(uri))
            {
                return false;
            }

            string tmpFileName = null;

            try
            {
                // The metadata is fetched here, blocking, when the caller did not supply it; the
                // download size comes from it.
                if (null == fileEntry)
                {
                    fileEntry = GetFileInfo(uri, null);
                }

                if (null == fileEntry)
                {
                    return false;
                }

                // create tmp file
                if (bCreateTempFile)
                {
                    string tempDir = Path.GetTempPath();

                    DriveInfo tmpDI = new DriveInfo(Directory.GetDirectoryRoot(tempDir));

                    long freeSpace = tmpDI.AvailableFreeSpace;
                    // A temp file is used only when the temp drive's free space exceeds the file
                    // size; otherwise tmpFileName stays null and the data goes straight to
                    // filename without any notice.
                    if (freeSpace > fileEntry.Bytes)
                    {
                        // GetTempFileName creates an empty file and returns its path; File.Create
                        // in the download task then overwrites it.
                        tmpFileName = Path.GetTempFileName();
                    }
                }

                Task<Entry> task = InternalDownloadFileAsync(
                    string.IsNullOrEmpty(tmpFileName) ? filename : tmpFileName,
                    uri, fileEntry, fileEntry.Bytes, 
                    memoryLimit, watcher, cancellationToken);

                Action<Task<Entry>> action = null;
                if (null == action)
                {
                    action = delegate(Task<Entry> t)
                        {
                            DoFinalWorkOfDownloadTask(t, filename, tmpFileName, userState, cb);
                        };
                }

                // The continuation gets the target and temp names captured from this call.
                task.ContinueWith(action);
            }
            catch (System.Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Blocking form of the parallel download: it waits on the task and returns its entry, or
        /// null on any failure, including the null result given for a stream that cannot seek.
        /// </summary>
        public Entry MultithreadDownloadFile(string filename, string uri, Entry fileEntry,
            int memoryLimit, IDownloadProcWatcher watcher, CancellationToken cancellationToken)
        {
            if (!IsAuthorized)
            {
                return null;
            }

            if (string.IsNullOrEmpty(filename) || string.IsNullOrEmpty(uri))
            {
                return null;
            }

            try
            {
                if (null == fileEntry)
                {
                    fileEntry = GetFileInfo(uri, null);
                }

                if (null == fileEntry)
                {
                    return null;
                }

                Task<Entry> task = InternalMultithreadDownloadFileAsync(filename, uri, fileEntry, fileEntry.Bytes, 
                    memoryLimit, watcher, cancellationToken);

                Entry entry = task.Result;

                return entry;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Callback form of the parallel download, with the same temp-file choice and final step as
        /// DownloadFileAsync.
        /// </summary>
        public bool MultithreadDownloadFileAsync(string filename, string uri, Entry fileEntry, bool bCreateTempFile,
            int memoryLimit, object userState, IDownloadProcWatcher watcher, CancellationToken cancellationToken,
            TaskCompleteCallback cb)
        {
            if (!IsAuthorized)
            {
                return false;
            }

            if (string.IsNullOrEmpty(filename) || string.IsNullOrEmpty(uri))
            {
                return false;
            }

            string tmpFileName = null;

            try
            {
                if (null == fileEntry)
                {
                    fileEntry = GetFileInfo(uri, null);
                }

                if (null == fileEntry)
                {
                    return false;
                }

                // create tmp file
                if (bCreateTempFile)
                {
                    string tempDir = Path.GetTempPath();

                    DriveInfo tmpDI = new DriveInfo(Directory.GetDirectoryRoot(tempDir));

                    long freeSpace = tmpDI.AvailableFreeSpace;
                    if (freeSpace > fileEntry.Bytes)
                    {
                        tmpFileName = Path.GetTempFileName();
                    }
                }

                Task<Entry> task = InternalMultithreadDownloadFileAsync(
                    string.IsNullOrEmpty(tmpFileName) ? filename : tmpFileName,
                    uri, fileEntry, fileEntry.Bytes, memoryLimit, watcher, cancellationToken);

                Action<Task<Entry>> action = null;
                if (null == action)
                {
                    action = delegate(Task<Entry> t)
                    {
                        DoFinalWorkOfDownloadTask(t, filename, tmpFileName, userState, cb);
                    };
                }

                task.ContinueWith(action);
            }
            catch (System.Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// delete a file
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public Entry DeleteFile(string uri)
        {
            // Deletes a remote path and returns the entry the server reports; the path is checked
            // before authorization.
            if (string.IsNullOrEmpty(uri))
            {
                return null;
            }

            if (!IsAuthorized)
            {
                return null;
            }

            try
            {
                Entry entry = DropApi.DeleteAsync(uri).Result;
                return entry;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Starts a delete and returns true once the continuation is attached; a null cb is allowed
        /// and then nothing is reported.
        /// </summary>
        public bool DeleteFileAsync(string uri, object userState, TaskCompleteCallback cb)
        {
            if (string.IsNullOrEmpty(uri))
            {
                return false;
            }

            if (!IsAuthorized)
            {
                return false;
            }

            try
            {
                Task<Entry> task = DropApi.DeleteAsync(uri);

                Action<Task<Entry>> a = null;
                if (null == a)
                {
                    a = delegate(Task<Entry> t)
                        {
                            Entry data = null;

                            // get data
                            try
                            {
                                data = t.Result;
                            }
                            catch (System.Exception)
                            {
                            }

                            if (null != cb)
                            {
                                cb(!t.IsCanceled && !t.IsFaulted && t.IsCompleted, data, userState);
                            }
                        };
                }

                task.ContinueWith(a);

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// delete a directory
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public Entry DeleteDirectory(string uri)
        {
            // The same delete request serves files and directories.
            return DeleteFile(uri);
        }

        public bool DeleteDirectoryAsync(string uri, object userState, TaskCompleteCallback cb)
        {
            return DeleteFileAsync(uri, userState, cb);
        }


        /// <summary>
        /// create a directory
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public Entry CreateDirectory(string uri)
        {
            // Creates a remote folder and returns its entry, or null on empty path, missing
            // authorization or failure.
            if (string.IsNullOrEmpty(uri))
            {
                return null;
            }

            if (!IsAuthorized)
            {
                return null;
            }

            try
            {
                Entry entry = DropApi.CreateFolderAsync(uri).Result;

                return entry;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// create a directory
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public bool CreateDirectoryAsync(string uri, object userState, TaskCompleteCallback cb)
        {
            // Callback form of CreateDirectory; cb may be null.
            if (string.IsNullOrEmpty(uri))
            {
                return false;
            }

            if (!IsAuthorized)
            {
                return false;
            }

            try
            {
                Task<Entry> task = DropApi.CreateFolderAsync(uri);

                Action<Task<Entry>> a = null;
                if (null == a)
                {
                    a = delegate(Task<Entry> t)
                    {
                        Entry data = null;

                        // get data
                        try
                        {
                            data = t.Result;
                        }
                        catch (System.Exception)
                        {
                        }

                        if (null != cb)
                        {
                            cb(!t.IsCanceled && !t.IsFaulted && t.IsCompleted, data, userState);
                        }
                    };
                }

                task.ContinueWith(a);

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// move file or directory
        /// </summary>
        /// <param name="oldUri"></param>
        /// <param name="newUri"></param>
        /// <returns></returns>
        public Entry Move(string oldUri, string newUri)
        {
            // Moves or renames a remote file or folder and returns the entry at the new path, or
            // null.
            if (string.IsNullOrEmpty(oldUri) || string.IsNullOrEmpty(newUri))
            {
                return null;
            }

            if (!IsAuthorized)
            {
                return null;
            }

            try
            {
                Entry entry = DropApi.MoveAsync(oldUri, newUri).Result;
                return entry;
            }
            catch (System.Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Callback form of Move; cb may be null.
        /// </summary>
        public bool MoveAsync(string oldUri, string newUri, object userState, TaskCompleteCallback cb)
        {
            if (string.IsNullOrEmpty(oldUri) || string.IsNullOrEmpty(newUri))
            {
                return false;
            }

            if (!IsAuthorized)
            {
                return false;
            }

            try
            {
                Task<Entry> task = DropApi.MoveAsync(oldUri, newUri);

                Action<Task<Entry>> a = null;
                if (null == a)
                {
                    a = delegate(Task<Entry> t)
                        {
                            Entry data = null;

                            // get data
                            try
                            {
                                data = t.Result;
                            }
                            catch (System.Exception)
                            {
                            }

                            if (null != cb)
                            {
                                cb(!t.IsCanceled && !t.IsFaulted && t.IsCompleted, data, userState);
                            }
                        };
                }

                task.ContinueWith(a);

                return true;
            }
            catch (System.Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// check files or directory modified since your last checking
        /// </summary>
        /// <param name="lastCheckCursor"></param>
        /// <returns></returns>
        public DeltaPage CheckModifiedEntries(string lastCheckCursor)
        {
            // Passes the caller's cursor to the delta request unchanged and returns the resulting
            // page, or null when not authorized or on failure.
            if (!IsAuthorized)
            {
                return null;
            }

            try
            {
                DeltaPage dp = DropApi.DeltaAsync(lastCheckCursor).Result;
                return dp;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// check files or directory modified since your last checking asynchronously
        /// </summary>
        /// <param name="lastCheckCursor"></param>
        /// <param name="userObject"></param>
        /// <param name="cb"></param>
        /// <returns></returns>
        public bool CheckModifiedEntryiesAsync(string lastCheckCursor, object userObject, DeltaCheckCompleteCallback cb)
        {
            // Callback form of CheckModifiedEntries; unlike most callback methods here it requires
            // a non-null cb and reports through a DeltaCheckCompleteCallback.
            if (!IsAuthorized)
            {
                return false;
            }

            if (null == cb)
            {
                return false;
            }

            try
            {
                Task<DeltaPage> task = DropApi.DeltaAsync(lastCheckCursor);

                Action<Task<DeltaPage>> a = null;
                if (null == a)
                {
                    a = delegate(Task<DeltaPage> t)
                        {
                            DeltaPage dp = null;

                            // get data
                            try
                            {
                                dp = t.Result;
                            }
                            catch (System.Exception)
                            {
                            }

                            if (null != cb)
                            {
                                cb(!t.IsCanceled && !t.IsFaulted && t.IsCompleted, dp, userObject);
                            }
                        };
                }

                task.ContinueWith(a);

                return true;
            }
            catch (System.Exception)
            {
            }

            return false;
        }

        #endregion
        #region private data members
        /// <summary>
        /// Holds the app key pair set by SetAppToken until RequestUserToken replaces it with a
        /// fetched request token.
        /// </summary>
        private OAuthToken m_appToken = null;
        /// <summary>
        /// The user access token pair; null after Logoff and at the start of RequestUserToken.
        /// </summary>
        private OAuthToken m_userToken = null;

        /// <summary>
        /// api instance
        /// </summary>
        private IDropbox m_dropbox = null;

        /// <summary>
        /// user profile
        /// </summary>
        private DropboxProfile m_userProfile = null;

        /// <summary>
        /// Starting speed of 45 KiB per second (46080 bytes), used until the first parallel
        /// download records a real value; it gives 92160-byte fragments.
        /// </summary>
        private long m_lastTimeDownloadSpeed = 45L * (1 << 10);

        /// <summary>
        /// Upper bound on fragment tasks running at once in one parallel download.
        /// </summary>
        public static readonly int sMaxDownloadThreadLimit = 32;
        #endregion
    }
}
