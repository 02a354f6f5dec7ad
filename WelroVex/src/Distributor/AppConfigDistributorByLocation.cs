/*
 * Distributes migrated application configuration by walking the root elements of a directory-info
 * Document, classifying each one by its source-data-type attribute and handing it to a per-type
 * hook, with BeginConfig called before the walk and EndConfig after it. Distribute either runs the
 * walk inline or starts it on a ZwThreadWorker. In the threaded case a ThreadParam carries the
 * result back, and GetDistributeResult collects it later. Progress messages, cancel requests and
 * the finish notice all go through the optional ProgressService callbacks. Per-element failures
 * pass through HandleSysException, which either logs and continues or aborts the whole run. The
 * zip-based subclass adds a source zip file and a decompresser that extracts into a temporary
 * path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using ZwBase;
using ZwWinBase.FileSystem;
using ZalraTia;
using Path = ZwWinBase.FileSystem.Path;

namespace WelroVex.Distributor
{
    /// <summary>
    /// Derived classes must assign m_dirInfo before Distribute, because SubDistribute dereferences
    /// DirectoryInfo.Root without a null check.
    /// </summary>
    public abstract class ZwAppConfigDistributorBase :  IZwAppConfigDistributor, IDisposable
    {
		// distribute thread parameter
		public class ThreadParam
		{
			/// <summary>
			/// The distributor whose SubDistribute the worker thread runs; ThreadingDelegate throws
			/// if it is null.
			/// </summary>
			public ZwAppConfigDistributorBase distributor;
			public string migMessage;
			/// <summary>
			/// Starts as Unkown and is overwritten by the worker when SubDistribute returns or
			/// throws; GetDistributeResult reads it after the thread ends.
			/// </summary>
			public MigResult migResult = MigResult.Unkown;
			
			/// <summary>
			/// The message and result are left unset here; only the worker fills them in.
			/// </summary>
			public ThreadParam(ZwAppConfigDistributorBase distr)
			{
				distributor = distr;
			}
		}

        // a memory buffer size
        public static readonly int sBufferSize = 65536;

        // status
        private ZaldeLixMigrateContext m_migCtx;
        /// <summary>
        /// Non-null only while a threaded distribution is running or its result has not yet been
        /// collected; GetDistributeResult and AbortDistribute reset it to null.
        /// </summary>
        private ZwThreadWorker m_workThread;

        protected Document m_dirInfo;
        private ZwProfiles m_MigProfiles;

        private Dictionary<string, string> m_curReplace;

        // source paths
        private string m_sourceRoaming;
        private string m_sourceLocal;
        private string m_sourceTemp;
        private string m_sourceDesktop;
        private string m_sourceUserName;
        private string m_sourceMyDocuments;
        private string m_sourceInstallPath;

        private ProgressService m_prService;

        // abstract function to overload the basic functions
        public abstract ZaldeLixVer Version { get; }

        // **********************************************************
        // the derived class must implement this function
        // this is called before the outer class start to configure the user application profile
        protected abstract void BeginConfig();
        protected abstract Document GetDirectoryInfo();
        /// <summary>
        /// Called by SubDistribute once for each root element whose source type parses as
        /// ProfileRegistry.
        /// </summary>
        protected abstract void ConfigProfileRegistryDir(Element elm);
        /// <summary>
        /// Called once for each element of type CmdAlias.
        /// </summary>
        protected abstract void ConfigCmdAliasDir(Element elm);
        /// <summary>
        /// Called once for each element of type Other.
        /// </summary>
        protected abstract void ConfigAdditionalDir(Element elm);
        // this is called after the outer class finished configuring the user application profile
        protected abstract void EndConfig();

		// this is the default setting
		private bool m_bUseMT = true;
		
        // **********************************************************
        // constructor
		public ZwAppConfigDistributorBase(ZaldeLixMigrateContext ctx, ProgressService prService)
		{
			// With this constructor UseMultithread keeps its default of true, so Distribute runs
			// on a worker thread.
			m_migCtx = ctx;
			m_prService = prService;
		}
		
        public ZwAppConfigDistributorBase(ZaldeLixMigrateContext ctx, bool bUseMT, ProgressService prService)
        {
            m_migCtx = ctx;
            // Passing false makes Distribute run SubDistribute synchronously and return its real
            // result.
            UseMultithread = bUseMT;
            m_prService = prService;
        }

        // **********************************************************
        // properties
        public string OriginalRoaming
        {
            get
            {
                return m_sourceRoaming;
            }
            set
            {
                m_sourceRoaming = value;
            }
        }

        public string OriginalLocal
        {
            get
            {
                return m_sourceLocal;
            }
            set
            {
                m_sourceLocal = value;
            }
        }

        public string OriginalTemp
        {
            get
            {
                return m_sourceTemp;
            }
            set
            {
                m_sourceTemp = value;
            }
        }

        public string OriginalDesktop
        {
            get
            {
                return m_sourceDesktop;
            }
            set
            {
                m_sourceDesktop = value;
            }
        }

        public string OriginalMyDocuments
        {
            get
            {
                return m_sourceMyDocuments;
            }
            set
            {
                m_sourceMyDocuments = value;
            }
        }

        public string OriginalInstallPath
        {
            get
            {
                return m_sourceInstallPath;
            }
            set
            {
                m_sourceInstallPath = value;
            }
        }
        
        public string OriginalUserName
        {
            get
            {
                return m_sourceUserName;
            }
            set
            {
                m_sourceUserName = value;
            }
        }

        public ZaldeLixMigrateContext MigrateContext
        {
            get
            {
                return m_migCtx;
            }
        }

        public AppLanguage Language
        {
            get
            {
                // Reads through MigrateContext on every access, so it fails if the context passed
                // to the constructor was null.
                return this.MigrateContext.CurrentLanguage;
            }
        }
        
        protected ZwProfiles MigrateProfiles
        {
            get
            {
                return m_MigProfiles;
            }
            set
            {
                m_MigProfiles = value;
            }
        }
        
        public Document DirectoryInfo
        {
            get
            {
                return m_dirInfo;
            }
        }

        public DelegateCancelProcedure ProcedureInfoCallback
        {
            get
            {
                // Without a ProgressService the callback reads as null, and the DeliverMsg helpers
                // then report "not cancelled".
                if (m_prService != null)
                {
                    return m_prService.ProcedureInfoCallback;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Assignments are silently dropped when no ProgressService was supplied.
                if (m_prService != null)
                {
                    m_prService.ProcedureInfoCallback = value;
                }
            }
        }

        public DelegateMigrateDone ProcedureFinishedCallback
        {
            get
            {
                // SubDistribute and ThreadingDelegate invoke this at most once per run, with
                // Succeed or Error respectively.
                if (m_prService != null)
                {
                    return m_prService.ProcedureDoneCallback;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (m_prService != null)
                {
                    m_prService.ProcedureDoneCallback = value;
                }
            }
        }
		
		protected ProgressService ProgressSvc
		{
			get
			{
				return m_prService;
			}
		}
        
        public bool UseMultithread
        {
            get
            {
                return m_bUseMT;
            }
            set
            {
                m_bUseMT = value;
            }
        }

        public Dictionary<string, string> ReplaceRecord
        {
            get
            {
                return m_curReplace;
            }
            set
            {
                m_curReplace = value;
            }
        }

        // **********************************************************
        // methods
        private bool IsThreadWorking()
        {
            // Returns false both when no worker exists and when the worker has already finished.
            return ((m_workThread != null) && (m_workThread.IsWorking()));
        }

        /// <summary>
        /// In multithread mode, Succeed only means the worker started; the actual outcome must be
        /// fetched with GetDistributeResult. A second call while the worker is still busy returns
        /// Busy and starts nothing.
        /// </summary>
        public MigResult Distribute()
        {
            if (UseMultithread)
            {
                // no re-entry
                if (IsThreadWorking())
                {
                    return MigResult.Busy;
                }

                // Replacing m_workThread here drops any earlier finished worker whose result was
                // never collected.
                m_workThread = ZwThreadWorker.Start(ThreadingDelegate,
							new ThreadParam(this));
                
                return MigResult.Succeed;
            }
            else
            {
                return SubDistribute();
            }
        }

        /// <summary>
        /// Callers can poll this method: Busy means the wait timed out and the worker is kept for a
        /// later call. When the thread ends, the worker reference is cleared, so the result can be
        /// read only once; a further call returns Unkown.
        /// </summary>
        public MigResult GetDistributeResult(TimeSpan timeOut)
        {
            // no thread is working or the thread worker is just allocated
            // but no thread has been started
            if (IsThreadWorking())
            {
                if (m_workThread.Wait(timeOut))
                {
                    ThreadParam param = m_workThread.Parameter as ThreadParam;
                    if (param == null)
                    {
                        throw new LogicalException(this.GetType().FullName,
                                        "GetDistributeResult",
                                        "null thread parameter");
                    }
                    m_workThread = null;
                    return param.migResult;
                }
                else
                {
                    return MigResult.Busy;
                }
            }
            // a thread has been started but it is abort after a cancel event
            else if (m_workThread != null)
            {
                // Reached when a worker exists but no longer reports as working, for example
                // because it finished before this call.
                ThreadParam param = m_workThread.Parameter as ThreadParam;
                if (param == null)
                {
                    throw new LogicalException(this.GetType().FullName,
                                    "GetDistributeResult",
                                    "null thread parameter");
                }

                MigResult ret = param.migResult;
                // An aborted thread reports Cancel whatever value migResult held when it stopped.
                if (m_workThread.ThreadState.HasFlag(ThreadState.Aborted))
                {
                    ret = MigResult.Cancel;
                }
                m_workThread = null;
                return ret;
            }
            else
            {
                return MigResult.Unkown;
            }
        }

        /// <summary>
        /// Does nothing unless a worker is still running; after an abort no result can be
        /// collected, because the reference is cleared.
        /// </summary>
        public void AbortDistribute()
        {
            if (IsThreadWorking())
            {
                m_workThread.Abort();
                m_workThread = null;
            }
        }

        /// <summary>
        /// Runs on the worker thread, so the argument checks below throw there and not in the
        /// caller of Distribute.
        /// </summary>
        private static void ThreadingDelegate(object obj)
        {
            if (obj == null)
            {
                throw new InvalidArgException("ZwAppConfigDistributorBase", "ThreadingDelegate",
                        "null thread param");
            }

            ThreadParam param = obj as ThreadParam;
            if (param == null)
            {
                throw new InvalidArgException("ZwAppConfigDistributorBase", "ThreadingDelegate",
                        "wrong type of param");
            }

            ZwAppConfigDistributorBase instance = param.distributor;
            if (instance == null)
            {
                throw new LogicalException("ZwAppConfigDistributorBase", "ThreadingDelegate",
                        "null distributor");
            }

            try
            {
                param.migResult = instance.SubDistribute();
                param.migMessage = "Finished";
            }
            catch (MigratorDistributorException e)
            {
                // A MigratorDistributorException is reported to the migrate log and supplies its
                // Description as the message; any other exception supplies its Message. In both
                // cases the finish callback is invoked with Error here, because SubDistribute only
                // invokes it on success.
                e.Emerge(instance.MigrateContext.LogMedia);
                param.migMessage = e.Description;
                param.migResult = MigResult.Error;
                if (param.distributor.ProcedureFinishedCallback != null)
                {
                    param.distributor.ProcedureFinishedCallback.Invoke(param.migMessage, param.migResult);
                }
            }
            catch (Exception e)
            {
                param.migMessage = e.Message;
                param.migResult = MigResult.Error;
                if (param.distributor.ProcedureFinishedCallback != null)
                {
                    param.distributor.ProcedureFinishedCallback.Invoke(param.migMessage, param.migResult);
                }
            }
        }

        // **********************************************************
        protected bool DeliverMsgAndRollbackWhenCancel(string msg, int precentage, bool bInterrupted)
        {
            // A true answer from the progress callback means the user asked to cancel; EndConfig
            // then runs through CancelCleanup, and true is returned so the caller can stop its
            // work.
            if (DeliverMsgAndAskIfCancel(msg, precentage, bInterrupted))
            {
                CancelCleanup();
                return true;
            }
            else
            {
                return false;
            }
        }

        protected bool DeliverMsgAndAskIfCancel(string msg, int percent, bool bInterrupted)
        {
            if (ProcedureInfoCallback == null)
            {
                return false;
            }
            else
            {
                // The bInterrupted flag is passed through unchanged; the callback's return value
                // is taken as the cancel request.
                return ProcedureInfoCallback(msg, percent, bInterrupted);
            }
        }

        protected void CancelCleanup()
        {
            // EndConfig runs before the "Canceled" notice is sent with 0 percent and the
            // interrupted flag set.
            EndConfig();
            DeliverMsgAndAskIfCancel("Canceled", 0, true);
        }

        protected virtual MigResult SubDistribute()
        {
            // BeginConfig runs before any element is examined, even when the root has no
            // sub-elements. In that case EndConfig and the finish callback are skipped.
            BeginConfig();

            Element root = DirectoryInfo.Root;
            Dictionary<string, Element> relativePaths = root.SubElements;
            if (relativePaths == null)
            {
                return MigResult.Succeed; // no content to deal with
            }

            Element elm = null;
            FileType fileType = FileType.Unkown;

            foreach (KeyValuePair<string, Element> curFileElement in relativePaths)
            {
                elm = curFileElement.Value;
                if (elm == null)
                {
                    continue;
                }

                // Reset on every element, so a failure during classification never reuses the
                // previous element's type.
                fileType = FileType.Unkown;

                try
                {
                    fileType = GetFileTypeFromDirInfo(elm);

                    // The switch has no default branch, so any parsed type other than the three
                    // listed is skipped without a hook call.
                    switch (fileType)
                    {
                        case FileType.ProfileRegistry:
                            ConfigProfileRegistryDir(elm);
                            break;

                        case FileType.CmdAlias:
                            ConfigCmdAliasDir(elm);
                            break;

                        case FileType.Other:
                            ConfigAdditionalDir(elm);
                            break;
                    }
                }
                catch (Exception e)
                {
                    // A failure while parsing or inside a hook either lets the loop continue with
                    // the next element or throws an abort exception out of this method. An abort
                    // skips EndConfig and the finish callback.
                    HandleSysException(e);
                }
	}

            // Reached only after every element has been handled or skipped.
            EndConfig();
            if (ProcedureFinishedCallback != null)
            {
                ProcedureFinishedCallback.Invoke("Finished", MigResult.Succeed);
            }
            return MigResult.Succeed;
        }

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the managed Document is released, and only when called from Dispose; subclasses
        /// chain to this method.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_dirInfo != null)
                {
                    m_dirInfo.Dispose();
                    m_dirInfo = null;
                }
            }
        }
        #endregion

        // **********************************************************
        // helper functions
        protected FileType GetFileTypeFromDirInfo(Element elm)
        {
            // The four checks below share one message, so a null element, missing attributes, a
            // missing key and an empty value all look the same to the caller.
            if (elm == null)
            {
                throw new InvalidInputPackException("missing source type information");
            }

            if (elm.Attributs == null)
            {
                throw new InvalidInputPackException("missing source type information");
            }

            if (!elm.Attributs.ContainsKey(MigrateConstant.sSourceDataTypeName))
            {
                throw new InvalidInputPackException("missing source type information");
            }

            string sourceData = elm.Attributs[MigrateConstant.sSourceDataTypeName];
            if (String.IsNullOrEmpty(sourceData))
            {
                throw new InvalidInputPackException("missing source type information");
            }

            FileType ret = FileType.Unkown;
            // A non-empty value that does not parse as a FileType gets its own "unrecognized"
            // message.
            if (!FileType.TryParse(sourceData, out ret))
            {
                throw new InvalidInputPackException("unrecognized source type information");
            }

            return ret;
        }

        public string GetEntryNameFromDirInfo(Element elm)
        {
            if (elm.Attributs == null)
            {
                throw new InvalidInputPackException("missing entry name information");
            }

            // The entry name is read straight from the attribute map without the key check that
            // GetFileTypeFromDirInfo performs.
            string entry = elm.Attributs[MigrateConstant.sEntryName];
            if (String.IsNullOrEmpty(entry))
            {
                throw new InvalidInputPackException("missing entry name information");
            }

            return entry;
        }

        public MigrateMethod GetMigMethodFromDirInfo(Element elm)
        {
            if (elm.Attributs == null)
            {
                throw new InvalidInputPackException("missing migrate method information");
            }

            string strMigMethod = elm.Attributs[MigrateConstant.sMigrateMethodName];
            if (String.IsNullOrEmpty(strMigMethod))
            {
                throw new InvalidInputPackException("missing migrate method information");
            }

            MigrateMethod method = MigrateMethod.Discard;
            // The Discard value only initializes the out variable; if parsing fails, an exception
            // is thrown instead of returning it.
            if (!MigrateMethod.TryParse(strMigMethod, out method))
            {
                throw new InvalidInputPackException("unrecognized migrate method information");
            }

            return method;
        }

        public void HandleZwException(ZwException e)
        {
            if (e == null)
            {
                return;
            }

            // Notify decides the outcome: Die turns the error into an abort of the whole
            // distribution, and any other result lets the caller go on.
            if (ExceptionResult.Die == e.Notify(MigrateContext.LogMedia))
            {
                throw new ZwMigrateAbortDistributingException();
            }
        }

        public void HandleSysException(Exception e)
        {
            if (e == null)
            {
                return;
            }

            ZwException zwe = e as ZwException;
            if (zwe != null)
            {
                HandleZwException(zwe);
            }
            else
            {
                // Exceptions from outside the ZwException family are always logged by message and
                // always abort.
                MigrateContext.LogMedia.RecordError(e.Message);
                throw new ZwMigrateAbortDistributingException();
            }
        }
    }

    // a special group of distributors : the source data is from zip file
    public abstract class ZwAppConfigZipFileDistributorBase : ZwAppConfigDistributorBase
    {
        // status

        // the content only contains the following setting information
        // 1. cad profiles
        // 2. cad command aliases
        // we need to decompress the zip file and organize the files position
        // when the distribution starts
        private string m_zipFileName;
        /// <summary>
        /// Created in the constructor with the same zip file and temp path; the TempPath property
        /// reads and writes its destination directory.
        /// </summary>
        private ZwFileDecompresser m_decompresser;


        // construct function
        public ZwAppConfigZipFileDistributorBase(ZaldeLixMigrateContext ctx, string zipFile, string tmpPath,
				ProgressService prService)
			: base(ctx, prService)
        {
            // The ZipFileName setter throws when the file does not exist, so construction fails
            // before the decompresser is created.
            this.ZipFileName = zipFile;
            m_decompresser = new ZwFileDecompresser(zipFile, tmpPath);
        }

        public ZwAppConfigZipFileDistributorBase(ZaldeLixMigrateContext ctx, string zipFile,
                string tmpPath, bool bUseMT, ProgressService prService)
            : base(ctx, bUseMT, prService)
        {
            this.ZipFileName = zipFile;
            m_decompresser = new ZwFileDecompresser(zipFile, tmpPath);
        }

        // properties
        public string ZipFileName
        {
            get
            {
                return m_zipFileName;
            }
            set
            {
                // The path is validated and must exist on disk at assignment time; otherwise
                // InvalidOperationException is thrown and the old value is kept.
                Path.ValidateFilePath(value);

                if (!System.IO.File.Exists(value))
                {
                    throw new InvalidOperationException(
                            String.Format(
                                "file :\n\"{0}\"\ndoes not exist.", value));
                }                

                m_zipFileName = value;
            }
        }

        public string TempPath
        {
            get
            {
                // Returns the normalized form kept by the decompresser, which always ends in a
                // backslash.
                return m_decompresser.DestinationDirectory;
            }
            set
            {
                m_decompresser.DestinationDirectory = value;
            }
        }

        /// <summary>
        /// Derived classes call this to extract the zip into TempPath. It fails fast with
        /// LogicalException when the file name, the decompresser or the temp path is missing.
        /// </summary>
        protected bool Decompress()
        {
            if (String.IsNullOrEmpty(this.ZipFileName) || (m_decompresser == null)
                    || String.IsNullOrEmpty(this.TempPath))
            {
                throw new LogicalException(GetType().FullName, "Decompress",
                        "please specify the source zip file name and destination directory first");
            }

            bool ret = false;
            try
            {
                ret = m_decompresser.Decompress();
            }
            catch (ZwException e)
            {
                // Errors at or below Warning level are only logged and turn into a false return;
                // more severe ones are rethrown to the caller.
                if (e.Level <= ExceptionLevel.Warning)
                {
                    e.Log(MigrateContext.LogMedia);
                }
                else
                {
                    e.Rethrow();
                }
                return false;
            }
            return ret;
        }

        /// <summary>
        /// Releases the decompresser first, then lets the base class release the directory-info
        /// Document.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_decompresser != null)
                {
                    m_decompresser.Dispose();
                    m_decompresser = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
