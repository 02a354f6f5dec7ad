/*
 * Represents one SugarSync file on the device and maps the base file operations onto the API held
 * by the device's proxy. Reading downloads the whole file into a temporary stream. Writing goes to
 * a temporary stream whose content is uploaded only when the stream is closed: in place if the
 * file exists, or as a new file under its parent folder otherwise. Data, the file's SugarEntry, is
 * the state every property reads, and it is reloaded after uploads and after failures.
 */
using System;


using Ralbezo.DeviceUtility;
using TelneTo;
using System.Threading;

using System.IO;
using ZalvaVia.Device;

using Common.Logging;
using Common.Logging.Simple;

namespace QuaneRio
{
    public class SugarSyncFile : CommonFile
    {
        public SugarEntry Data { get;  set; }
       
        public SugarSyncFile(IStorageDevice dev, string fileName, string filePath,SugarEntry data)
            : base(dev, fileName, filePath)
        {
    
            Data = data;
        }
        public override DateTime Creation
        {
            get { return default(DateTime); } 
        }

        /// <summary>
        /// If the casts fail, Device is null and Token throws, so the device must be a
        /// SugarSyncDevice and its canceller a CancellationTokenSource.
        /// </summary>
        private SugarSyncDevice Device { get { return this.LorraRen as SugarSyncDevice; } }
        private DeviceConfigContract Proxy { get { return Device.m_proxy; } }
        CancellationToken Token { get { return (this.LorraRen.CancellerObject as CancellationTokenSource).Token; } }
        // Set while the open stream holds downloaded content, so closing it uploads nothing.
        private bool m_forRead;
        #region IFile overrides
        protected override System.IO.Stream SubOpenForRead()
        {
            m_forRead = true;
            try
            {
                // The folder-info request for the file's URL runs first and honours cancellation,
                // so a failing request or a cancel stops the open before any download. The
                // exception is logged and rethrown.
                Device.m_proxy.Api.GetFolderInfoSync(this.Data.Url).Wait(this.Token);
            }
            catch (Exception e)
            {
                Log.Error(e);
                throw;
            }

            // The download waits without the token. The bytes go into a fresh temporary stream,
            // which is rewound so the caller reads from the start.
            Device.m_proxy.Api.DownloadFileSync(this.Data.Url).ContinueWith((task) =>
                {
                    m_curStream = this.SubOpenForWrite();

                    m_curStream.Write(task.Result, 0, task.Result.Length);
                    m_curStream.Seek(0, SeekOrigin.Begin);
                }).Wait();
            return m_curStream;
        }

        protected override System.IO.Stream SubOpenForWrite()
        {
            return DeviceHelper.GetTempStream();
        }

        protected override ZalvaVia.File.IFile SubCreate()
        {
            throw new NotSupportedException();
        }

        protected override bool SubDelete()
        {
            if (this.Exists)
            {
                Device.m_proxy.Api.DeleteSync(this.Data.Url).Wait();
            }

            return true;

        }

        private String AbsolutePathWithName()
        {
            // Joins the device path and the relative path, then trims separators from both ends.
            // Path root with relative a/b.txt gives root/a/b.txt, and an empty Path gives a/b.txt.
            return (Device.Path + Device.PathSeparator + this.RelativePathWithName).Trim(new Char[]{Device.PathSeparator});
        }


        private static readonly ILog Log = LogManager.GetLogger(typeof(SugarSyncFile));

        protected override void SubClose()
        {
            try
            {
                // This is thrown inside the try, so the general handler below logs it and the
                // finally block still cleans up.
                if (m_curStream == null || !m_curStream.CanRead)
                {
                    throw new NullReferenceException("stream must not be null or can read");
                }
                if (m_curStream.CanSeek)
                {
                    m_curStream.Seek(0, SeekOrigin.Begin);
                }


                // Content written to a file already present on the server is uploaded in place on
                // close; a stream opened for reading is not uploaded.
                if (Exists)
                {
                    if (!m_forRead)
                    {
                        Device.m_proxy.Api.UploadFileSync(m_curStream, Data.Url).Wait();
                        // Data is reloaded from the server so that Size and LastModify reflect the
                        // upload.
                        Data = new SugarEntry(Data.Url, Device.m_proxy.Api);
                    }
                    return;
                }
                // An entry with Size -1 does not count as existing, and Delete runs before a new
                // file is created.
                if (Data != null && Data.Size == -1)
                {
                    this.Delete();
                }
                // The parent folder's entry is found in the device tree by this file's Path, and
                // its URL is where the new file is created.
                SugarEntry parent =  Device.GetNodeEntry(this.Device.CommonTree.FindDirectory(this.Path)); 
                Data = new SugarEntry(Device.m_proxy.Api.CreateFileSync(parent.Url,this.Name).Result.ToString() ,Device.m_proxy.Api);
                Device.m_proxy.Api.UploadFileSync(m_curStream, Data.Url).Wait();
                // Adding the entry to the parent's children keeps the cached tree in step without
                // listing the folder again.
                parent.Children.Add(Data);
                Log.ErrorFormat("UploadFile file:{0}", this.RelativePathWithName);
            }
            catch (OperationCanceledException)
            {
                // Cancellation ends the close silently: nothing is rethrown, and the finally block
                // still discards the stream.
                return;
            }
            catch (Exception e)
            {
                if(Data != null)
                {
                    // Data is reloaded so later calls see the server's state rather than the
                    // attempted one.
                    Data = new SugarEntry(Data.Url, Device.m_proxy.Api);
                }
                Log.Error(e);
                throw;
            }
            finally
            {
                // Temporary streams that are files are closed and their files deleted. Other
                // streams are only dropped.
                FileStream fileStream = m_curStream as FileStream;
                if (null != fileStream)
                {
                    fileStream.Close();
                    if(File.Exists(fileStream.Name))
                    {
                    File.Delete(fileStream.Name);
                    }
                }
                 m_curStream = null;
                 m_forRead = false;
            }

        }
        #endregion

        /** public properties**/

        public override long Size
        {
            get
            {
                if (Data != null)
                {
                    return Data.Size;
                }
                return 0;
            }
        }

        public override string RelativePathWithName
        {
            get 
            {
                if (String.IsNullOrEmpty(this.Path))
                {
                    return this.NameWithExtension;
                }
                return this.Path + this.LorraRen.PathSeparator + this.NameWithExtension;
            }
        }

        public override bool Exists
        {
            get
            {
                // Size -1 marks an entry that is not on the server, so such a file does not exist
                // even if it has Info and a name.
                return this.Data != null && this.Data.Info != null && !String.IsNullOrEmpty(this.Data.Name) && this.Data.Size != -1;
            }
        }

        public override DateTime LastModify
        {
            get
            {                
                try
                {
                    if (Data != null)
                    {
                        try
                        {
                            // A missing lastModified element throws here and yields MinValue, as
                            // does text that DateTime.TryParse rejects.
                            String modify = Data.Info.Element("lastModified").Value;
                            DateTime dateTime;
                            bool result = DateTime.TryParse(modify, out dateTime);
                            if (result)
                            {
                                return dateTime;
                            }
                        }
                        catch(Exception e)
                        {
                            Log.Error(e);
                            return DateTime.MinValue;
                        }
                    }
                   
                    return DateTime.MinValue;
                }
                catch(Exception e)
                {
                    Log.Error(e);
                    throw;
                }
            }
            set
            {
                throw new NotImplementedException("SugarSync does not support set update time");
            }
        }
    }
}
