/*
 * Runs synchronization for all registered devices as one process-wide manager. A one-shot timer
 * calls Heartbeat every Pulse seconds. Beat stops the timer and waits until the task scheduler is
 * idle. It then connects each device to its partner, builds patch queues for each pair once, and
 * pulses first the source devices and then their partners. Finally it re-arms the timer only if
 * the heartbeat is still switched on. File system events from devices become sync tasks on the
 * scheduler through HandleFileSystemEvent. Stopping pauses the scheduler, cancels device
 * operations and releases every device.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ZalvaVia.Device;
using ZalvaVia.File;
using ZalvaVia.Utility;
using ZalvaVia.SyncTask;
using ZalvaVia.Info;

namespace ZalvaVia
{
    public class SyncManager : IDisposable
    {
        //pulse
        public static readonly int sMinPulse = 1;
        /// <summary>
        /// 64 &lt;&lt; 20 is 67,108,864 bytes, that is 64 MiB.
        /// </summary>
        public static readonly long sDefaultMaxSingleFileSize = 64 << 20;

        /// <summary>
        /// The single instance, made by CreateSyncManager and cleared by ReleaseSyncManager.
        /// </summary>
        private static SyncManager sSyncMgr = null;
        private int m_pulse = sMinPulse;
        private AwareLevel m_awareLevel = AwareLevel.Slight;
        private long m_maxSingleFileSize = sDefaultMaxSingleFileSize;
        private System.Threading.Timer m_trigger;
        private ITaskScheduler m_scheduler;
        private bool m_bOnDeviceConnect;
        private bool m_bKeepFileHistory;
        private bool m_bCompress;
        private bool m_bTriggerOn;
        private ISyncCoreInfoPresenter m_infoPresenter;

        private DeviceCollection m_devices;
        /// <summary>
        /// Lock shared by Heartbeat and Dispose, so a beat and a release never run at the same
        /// time.
        /// </summary>
        private readonly object m_beat = new object();




#region IDisposable implementation
        public void Dispose()
        {
            Dispose(true);
           
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            // Order matters. Syncing is stopped first unless a stop was already requested, which
            // turns the heartbeat off so no new one starts; a heartbeat still running ends before
            // the timer, the scheduler and the devices are released.
            if (disposing)
            {
                if (m_scheduler != null)
                {
                    if (false == m_scheduler.StopHasRequired)
                    {
                        StopSynchronize();
                    }
                }
                lock (m_beat)
                {
                    if (m_trigger != null)
                    {
                        m_trigger.Dispose();
                    }
                    m_trigger = null;
                    if (m_scheduler != null)
                    {
                        m_scheduler.Dispose();
                    }
                    m_scheduler = null;
                    ReleaseAllDevice();
                    m_devices = null;
                }
            }
        }
#endregion

        /// <summary>
        /// Only connected devices save their patch and disconnect; every non-null device is
        /// disposed, and the collection is emptied. StopSynchronize calls this as well, so devices
        /// must be added again before syncing resumes.
        /// </summary>
        protected void ReleaseAllDevice()
        {
           
            if (m_devices != null && m_devices.Count > 0)
            {
                foreach (IStorageDevice dev in m_devices.Devices)
                {
                    if (dev != null)
                    {
                        if (dev.IsConnected)
                        {
                            dev.SavePatch();
                            dev.Disconnect();
                        }
                        dev.Dispose();
                    }
                }
                m_devices.Clear();
            }
        }

        protected SyncManager(
            ITaskScheduler scheduler,
            int pulse,      
            bool bOndeviceConnect,
            bool bKeepFileHistory,
            bool bCompress,
             AwareLevel awl,
            long lMaxSingleFileSize)
        {
            // A pulse below one second is raised to one, so 0 gives a 1000 ms interval.
            if(pulse < sMinPulse)
            {
                pulse = sMinPulse;
            }
            m_scheduler = scheduler;
            m_pulse = pulse;
            m_bOnDeviceConnect = bOndeviceConnect;
            m_bKeepFileHistory = bKeepFileHistory;
            m_bCompress = bCompress;
            m_awareLevel = awl;
            m_maxSingleFileSize = lMaxSingleFileSize;
            // Created disabled (due time -1). TriggerOn later arms it as a single shot, so the
            // period given here does not drive the beats.
            m_trigger = new System.Threading.Timer( Heartbeat, (object)null, -1, pulse * 1000 );

            m_devices = new DeviceCollection();
        }
		
		/// <summary>
		/// When a manager already exists it is returned as is, and all the arguments are ignored.
		/// </summary>
		public static SyncManager CreateSyncManager(
            ITaskScheduler scheduler,
			int pulse,      
            bool bOndeviceConnect,
            bool bKeepFileHistory,
            bool bCompress,
			AwareLevel awl,
            long lMaxSingleFileSize)
		{
			if(sSyncMgr == null)
			{
				sSyncMgr = new SyncManager( scheduler, pulse, bOndeviceConnect, bKeepFileHistory, bCompress, awl, lMaxSingleFileSize );
			}
			return sSyncMgr;
		}

        /// <summary>
        /// Disposes the current instance and clears the slot, so the next CreateSyncManager builds
        /// a new one with new settings.
        /// </summary>
        public static void ReleaseSyncManager()
        {
            if (sSyncMgr != null)
            {
                sSyncMgr.Dispose();
            }
            sSyncMgr = null;
        }

        public static SyncManager SyncMgr()
        {
            return sSyncMgr;
        }

#region public variable read only
        public bool OnDeviceConnect
        {
            get { return m_bOnDeviceConnect; }
        }
        public bool KeepFileHistory
        {
            get { return m_bKeepFileHistory; }
        }
        public bool IsCompress
        {
            get { return m_bCompress; }
        }
        public AwareLevel AwareLevel
        {
            get { return m_awareLevel; }
        }
        public long MaxSingleFileSize
        {
            get { return m_maxSingleFileSize; }
        }
#endregion
        /// <summary>
        /// pulse, in second, must be greater than sMinPulse
        /// </summary>
        public int Pulse
        {
            get { return m_pulse; }
            // A new value takes effect the next time TriggerOn arms the timer, that is, after the
            // current beat finishes.
            set
            {
                if (m_pulse != value)
                {
                    if (value < sMinPulse)
                    {
                        value = sMinPulse;
                    }
                    m_pulse = value;
                }
            }
        }

        public bool IsTriggerOn
        {
            get
            {
                lock (this)
                {
                    return m_bTriggerOn;
                }
            }
            protected set
            {
                lock (this)
                {
                    m_bTriggerOn = value;
                }
            }
        }

        /// <summary>
        /// get all devices
        /// </summary>
        public IEnumerable<IStorageDevice> Devices
        {
            get
            {
                lock (m_devices)
                {
                    return m_devices.Devices;
                }
            }
        }

        public void CancelAllSynchronizeWork()
        {


        }
       
        /// <summary>
        /// Timer callback; m_scheduler is null once Dispose has run, so a beat waiting on the lock
        /// does nothing.
        /// </summary>
        protected void Heartbeat(object obj)
        {
            // One released meanwhile has nothing left to beat.
            lock (m_beat)
            {
                if (m_scheduler != null)
                {
                    Beat();
                }
            }
        }

        /// <summary>
        /// Disarms the timer first, so a long beat never overlaps the next one. It re-arms in
        /// finally. A false result from any WaitIdle becomes a TimeoutException, which the catch
        /// passes to the scheduler together with any other failure. Each StopHasRequired check ends
        /// the beat early, but finally still runs.
        /// </summary>
        private void Beat()
        {
            TriggerOff();
            try
            {
                if (!m_scheduler.WaitIdle(TimeSpan.FromMilliseconds(-1)))
                {
                    throw new TimeoutException("out of time");
                }
                if (m_scheduler.StopHasRequired)
                {
                    return;
                }
                // Collects the partner devices, each registered with this manager's event handler,
                // so they can be pulsed in a second pass.
                DeviceCollection syncDevices = new DeviceCollection();
                lock (m_devices)
                {

                    foreach (IStorageDevice dev in m_devices.Devices)
                    {

                        if (m_scheduler.StopHasRequired)
                        {
                            return;
                        }
                        if (dev == null)
                        {
                            continue;
                        }
                        if (dev.DestDevice == null)
                        {
                            continue;
                        }
                        // A device already collected as another's partner is skipped here. With A
                        // and B paired and both registered, A is pulsed in this loop, and B is
                        // pulsed in the second loop.
                        if (syncDevices.HasDevice(dev))
                        {
                            continue;
                        }
                        // The partner is collected before the connection and write checks, so the
                        // second loop checks it again.
                        syncDevices.AddNewDevice(dev.DestDevice, new FileSystemEvent(HandleFileSystemEvent));
                        if (dev.IsConnected == false && (dev.Connect() == false))
                        {
                            continue;
                        }
                        if (dev.DestDevice.IsConnected == false && (dev.DestDevice.Connect() == false))
                        {
                            continue;
                        }
                        if (dev.DestDevice.CanWrite == false)
                        {
                            continue;
                        }
                        // The flags cross over. When this device has not been patched, the partner
                        // builds its queue, and this device is marked as handled. The reverse
                        // block does the same for the partner.
                        if (!dev.HasImplementPatch)
                        {
                            dev.DestDevice.GeneratePatchQueue();
                            dev.HasImplementPatch = true;
                        }
                        if (!dev.DestDevice.HasImplementPatch)
                        {
                            dev.GeneratePatchQueue();
                            dev.DestDevice.HasImplementPatch = true;
                        }
                        dev.Pulse();
                    }
                    if (!m_scheduler.WaitIdle(TimeSpan.FromMilliseconds(-1)))
                    {
                        throw new TimeoutException("out of time");
                    }
                    if (m_scheduler.StopHasRequired)
                    {
                        return;
                    }
                    // Each collected device's DestDevice is the source it was paired with by
                    // MakeFriends, so these checks mirror the first loop from the other side.
                    foreach (IStorageDevice dev in syncDevices.Devices)
                    {

                        if (m_scheduler.StopHasRequired)
                        {
                            return;
                        }
                        if (dev == null)
                        {
                            continue;
                        }
                        if (dev.DestDevice == null)
                        {
                            continue;
                        }
                        if (dev.IsConnected == false && (dev.Connect() == false))
                        {
                            continue;
                        }
                        if (dev.DestDevice.IsConnected == false && (dev.DestDevice.Connect() == false))
                        {
                            continue;
                        }
                        if (dev.DestDevice.CanWrite == false)
                        {
                            continue;
                        }
                        dev.Pulse();
                    }
                }

                if (!m_scheduler.WaitIdle(TimeSpan.FromMilliseconds(-1)))
                {
                    throw new TimeoutException("out of time");
                }
                m_scheduler.AllTaskDone( );
                if (m_scheduler.StopHasRequired)
                {
                    return;
                }
                
            }
            catch (Exception exp)
            {
                m_scheduler.HandleException(exp);
            }
            finally
            {
                System.GC.Collect();
                // Re-arms only while IsTriggerOn is true, so StopHartbeat during a beat stops
                // further beats.
                TriggerOn();
            }
        }
        protected void TriggerOn()
        {
            if (IsTriggerOn)
            {
                // Single shot after Pulse seconds (period -1). The next beat is scheduled only by
                // the finally block of Beat.
                m_trigger.Change(Pulse * 1000 , -1);
            }
        }
        protected void TriggerOff()
        {
            m_trigger.Change(-1, -1);
        }
		/// <summary>
		/// Run is also called again inside StartHartbeat.
		/// </summary>
		public void StartSynchronize()
		{
            m_scheduler.Run();
            StartHartbeat();
		}

        protected void DistributeCancelSignal()
        {
            foreach (IStorageDevice dev in m_devices.Devices)
            {
                if (dev == null)
                {
                    continue;
                }
                dev.CancelAllFileSystemOperation();
            }
        }
        public bool StopSynchronize()
        {
            return StopSynchronize( 0 );
        }

		/// <summary>
		/// The ms value is passed only to WaitStop. Exceptions from stopping the heartbeat,
		/// cancelling or releasing go to the scheduler, and WaitStop still runs afterwards.
		/// </summary>
		public bool StopSynchronize( int ms )
		{           
            try
            {
                StopHartbeat();
                DistributeCancelSignal( );
                ReleaseAllDevice();
            }
            catch(Exception e )
            {
                m_scheduler.HandleException(e);
            }

            return m_scheduler.WaitStop(ms);
		}
        /// <summary>
        /// start alerting event coming from all devices
        /// </summary>
        public void StartHartbeat()
        {
            if (IsTriggerOn == false)
            {
                IsTriggerOn = true;
                TriggerOn();
            }
            if (m_scheduler != null)
            {
                m_scheduler.Run();
            }
        }
        /// <summary>
        /// stop alerting event coming from all devices
        /// </summary>
        public void StopHartbeat()
        {
            if (IsTriggerOn)
            {
                IsTriggerOn = false;
                TriggerOff();
            }
            if (m_scheduler != null)
            {
                m_scheduler.Pause();
            }
        }
		
		public void ExitSynchronize()
		{
			foreach(IStorageDevice dev in m_devices.Devices)
			{
			}
		}
		
		
		public IStorageDevice AddNewDevice( IStorageDevice newDev )
		{
            // Events raised by the device are routed into HandleFileSystemEvent and so become
            // scheduler tasks.
            return m_devices.AddNewDevice(newDev, new FileSystemEvent(HandleFileSystemEvent));
		}
		public IStorageDevice AddNewDevice( IStorageDevice newDev, FileSystemEvent fileEventHandler )
		{
            return m_devices.AddNewDevice(newDev, fileEventHandler);
		}
		public bool HasDevice( IStorageDevice dev )
		{
            return m_devices.HasDevice(dev);
		}
		
		public int DeviceCount
		{
			get{
                // m_devices is null after Dispose, which here gives a count of 0 rather than an
                // exception.
                if (m_devices != null)
                {
                    return m_devices.Count;
                }
                else
                {
                    return 0;
                }
			   }
		}
		
		public IStorageDevice FindDevice( string id, string path )
		{
            return m_devices.FindDevice( id,  path);
		}
		
		public IStorageDevice GetDeviceByName( string devName)
		{
            return m_devices.GetDeviceByName(devName);
		}
		
		public void RemoveDevice( IStorageDevice dev )
		{
            m_devices.RemoveDevice( dev );
		}
		
		/// <summary>
		/// Turns each device event into a sync task built for the sending device. Events that
		/// arrive with a null sender or argument, or after the scheduler is released, are dropped.
		/// </summary>
		protected void HandleFileSystemEvent( IStorageDevice sender, FileSystemEventArg e )
		{
            if (sender == null || e == null || m_scheduler == null)
            {
                return;
            }
           
            m_scheduler.StartSycnTask( e.GetTask(sender) );
		}
        /// <summary>
        /// Called by StorageDeviceBase.RetryFailedTasks to put queued failed tasks back on the
        /// scheduler.
        /// </summary>
        internal void RestartFailedTask(ISyncTask task)
        {
            if (task != null && m_scheduler != null)
            {
                m_scheduler.StartSycnTask(task);
            }
        }

        public bool IsBusy
        {
            get
            {
                // Grouping by IsActivated and checking for the true key is a test of whether any
                // device is active.
                var results = m_devices.Devices.ToLookup(dev => dev.IsActivated);
                return ((m_scheduler != null && m_scheduler.IsBusy) || results.Contains(true));
            }
        }
	}
}
