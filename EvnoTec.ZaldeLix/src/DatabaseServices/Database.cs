/*
 * Wraps a native database object in a managed class, so that each member reads the native pointer
 * through GetUnmanagedObject and hands it to a native routine. Where that routine returns a status
 * code, Interop.Check turns it into a managed error before any result is used. Native objects
 * handed back are wrapped in one of two ways: with autoDelete true when this class allocated them
 * itself (the xref graph and the home view), or with false when they are obtained from the
 * database (annotation scale, transaction manager, managers). Instance events resolve a
 * per-database CMgdDatabaseEventImpl on every add and remove and forward the handler to it. The
 * two static events instead combine delegates into static fields of that class, so they are shared
 * by every database.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Dynamic;
    using global::System.Linq.Expressions;
    using global::System.Collections.Specialized;
    using global::System.Runtime.InteropServices;
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.Runtime;
    using EvnoTec.ZaldeLix.DatabaseServices.Filters;
    using static global::Module1;

    [Wrapper("ZcDbDatabase")]
    public sealed unsafe partial class Database : RXObject
    {
        /// <summary>
        /// Takes an existing native pointer and passes it, with the ownership flag, unchanged to
        /// RXObject. Members below pass true for native objects this class allocates itself and
        /// false for objects obtained from the database. Construction is internal, so outside code
        /// gets instances through Create or through other wrappers.
        /// </summary>
        internal Database(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Reinterprets the IntPtr kept by the base class as a typed ZcDbDatabase pointer. Every
        /// native call in this class starts from this value, so the wrapper must still hold a live
        /// native database when any member runs.
        /// </summary>
        internal ZcDbDatabase* GetUnmanagedObject()
        {
            if (null == this)
                return default(ZcDbDatabase*);

            return (ZcDbDatabase*)UnmanagedObject.ToPointer();
        }

        /// <summary>
        /// A zero pointer yields null rather than a wrapper around nothing, so callers can test the
        /// result directly. Any other pointer is wrapped with the ownership flag the caller chose.
        /// </summary>
        internal static Database Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            if (unmanagedPointer == IntPtr.Zero)
                return null;

            return new Database(unmanagedPointer, autoDelete);
        }

        public void ApplyPartialOpenFilters(SpatialFilter spatialFilter, LayerFilter layerFilter)
        {
        }

        public void AuditXData(AuditInfo info)
        {
        }

        /// <summary>
        /// The flags are reinterpreted as uint for the native call, and the count that ond returns
        /// is cast back to int for the caller.
        /// </summary>
        public int CountEmptyObjects(int flags)
        {
            return (int)ond(GetUnmanagedObject(), (uint)flags);
        }

        public void DisablePartialOpen()
        {
        }

        /// <summary>
        /// The flag goes straight to ona. That call returns nothing here to pass to Interop.Check,
        /// so the method has no result to report.
        /// </summary>
        public void DisableUndoRecording([MarshalAs(UnmanagedType.U1)] bool disable)
        {
            ona(GetUnmanagedObject(), disable);
        }

        public void DxfOutEx(string fileName, int precision, DwgVersion version, [MarshalAs(UnmanagedType.U1)] bool saveThumbnailImage, int nCodePage)
        {
        }

        /// <summary>
        /// Uses the same flag and count conversion as CountEmptyObjects, but goes through omz; the
        /// int returned is whatever count omz reports.
        /// </summary>
        public int EraseEmptyObjects(int flags)
        {
            return (int)omz(GetUnmanagedObject(), (uint)flags);
        }

        /// <summary>
        /// The (string)null cast picks the overload that takes a context and a string, which is
        /// declared outside this file. This overload therefore always passes a null string.
        /// </summary>
        public FieldEvaluationResult EvaluateFields(FieldEvaluationContext context)
        {
            return EvaluateFields(context, (string)null);
        }

        /// <summary>
        /// Chains through the single-argument overload, so a plain call ends in the two-argument
        /// form as (FieldEvaluationContext.Regen, null).
        /// </summary>
        public FieldEvaluationResult EvaluateFields()
        {
            return EvaluateFields(FieldEvaluationContext.Regen);
        }

        /// <summary>
        /// Builds a DatabaseProxy over the given expression and this database and returns it as the
        /// DynamicMetaObject. Each call creates a fresh proxy; nothing is cached between calls.
        /// </summary>
        public DynamicMetaObject GetMetaObject(Expression parameter)
        {
            return new DatabaseProxy(parameter, this);
        }

        public void ForceWblockDatabaseCopy()
        {
        }

        /// <summary>
        /// Follows a fixed order: allocate raw native memory, construct a graph in it, let the
        /// native query fill that graph, check the status, then wrap the graph. The wrapper is
        /// created with autoDelete true, so from then on the managed XrefGraph is responsible for
        /// the native graph.
        /// </summary>
        public XrefGraph GetHostDwgXrefGraph([MarshalAs(UnmanagedType.U1)] bool includeGhosts)
        {
            var xrefGraph = default(ZcDbXrefGraph*);
            // A raw 48-byte block from zcHeapAlloc; onr then constructs the graph inside this
            // block.
            var newXrefGraph = zcHeapAlloc(default(IntPtr), 48);
            // Stays false until onr has returned. The finally block uses it to tell a completed
            // construction from one that threw.
            var constructed = false;
            try
            {
                // When the allocation returns null, onr is skipped and xrefGraph stays null. That
                // null pointer is what the native query below receives.
                if (newXrefGraph != null)
                    xrefGraph = onr((ZcDbXrefGraph*)newXrefGraph, default(IntPtr));
                constructed = true;
            }
            finally
            {
                // Runs only when onr threw. In that case the raw block is passed to hsa before the
                // exception continues, so the half-built allocation is not left behind.
                if (!constructed)
                    hsa((ZcDbXrefGraph*)newXrefGraph);
            };
            // includeGhosts is passed straight through. The native routine fills the graph
            // constructed above in place.
            var result = zcdbGetHostDwgXrefGraph(GetUnmanagedObject(), xrefGraph, includeGhosts);
            // Raises a managed error for a failing status before the graph is wrapped and
            // returned.
            Interop.Check((int)result);
            var unmanagedPointer = new IntPtr(xrefGraph);
            // Graph.Create picks the wrapper type for the pointer, and the cast asserts that it is
            // an XrefGraph.
            return (XrefGraph)Graph.Create(unmanagedPointer, true);
        }

        /// <summary>
        /// omr receives only the weight, not the database pointer. Its result is cast to the
        /// LineWeight enum without any range check here.
        /// </summary>
        public LineWeight GetNearestLineWeight(int weight)
        {
            var unmanagedObject = GetUnmanagedObject();
            return (LineWeight)omr(weight);
        }

        /// <summary>
        /// A new array is built on each call, so a caller can change the returned array without
        /// affecting later calls. The list holds nine versions.
        /// </summary>
        public DwgVersion[] GetSupportedDxfOutVersions()
        {
            return new DwgVersion[] { DwgVersion.AC1012, DwgVersion.AC1013, DwgVersion.AC1014, DwgVersion.AC1500, DwgVersion.AC1015, DwgVersion.AC1800, DwgVersion.AC1021, DwgVersion.AC1024, DwgVersion.AC1027 };
        }

        /// <summary>
        /// Holds the same nine versions in the same order as GetSupportedDxfOutVersions, and is
        /// also rebuilt on each call.
        /// </summary>
        public DwgVersion[] GetSupportedSaveVersions()
        {
            return new DwgVersion[] { DwgVersion.AC1012, DwgVersion.AC1013, DwgVersion.AC1014, DwgVersion.AC1500, DwgVersion.AC1015, DwgVersion.AC1800, DwgVersion.AC1021, DwgVersion.AC1024, DwgVersion.AC1027 };
        }

        /// <summary>
        /// Creates an empty managed collection and passes its native pointer to omp, which fills it
        /// in place. The flag is forwarded unchanged and chooses which set of viewports is
        /// collected. Check runs before the collection is returned, so a failing call never hands
        /// back a partly filled collection.
        /// </summary>
        public ObjectIdCollection GetViewports([MarshalAs(UnmanagedType.U1)] bool bGetPaperspaceVports)
        {
            var pCollection = new ObjectIdCollection();
            var result = omp(GetUnmanagedObject(), pCollection.GetUnmanagedObject(), bGetPaperspaceVports);
            Interop.Check((int)result);
            return pCollection;
        }

        public StringCollection GetVisualStyleList()
        {
            throw new EvnoTec.ZaldeLix.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsObjectNonPersistent(ObjectId id)
        {
            throw new EvnoTec.ZaldeLix.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsValidLineWeight(int weight)
        {
            var unmanagedObject = GetUnmanagedObject();
            // omn receives only the weight; the database pointer is not passed to it.
            return omn(weight);
        }

        public void ReclaimMemoryFromErasedObjects(ObjectIdCollection ids)
        {
        }

        public void ResetTimes()
        {
            // The status from omk is checked, so a failing reset surfaces as an exception instead
            // of being ignored.
            var result = omk(GetUnmanagedObject());
            Interop.Check((int)result);
        }

        public void ResolveXrefs([MarshalAs(UnmanagedType.U1)] bool useThreadEngine, [MarshalAs(UnmanagedType.U1)] bool doNewOnly)
        {
            // Both flags go unchanged to zcdbResolveCurrentXRefs, together with this database's
            // pointer; a failing status is raised by Check.
            var result = zcdbResolveCurrentXRefs(GetUnmanagedObject(), useThreadEngine, doNewOnly);
            Interop.Check((int)result);
        }

        [CategoryAttribute("For Teigha only")]
        public void SaveAs(string fileName, DwgVersion version, [MarshalAs(UnmanagedType.U1)] bool saveThumbnailImage, int dxfPrecision)
        {
            // Forwards to the overload that takes a SaveType, passing SaveType.Save12 and a fixed
            // precision of 16.
            SaveAs(fileName, SaveType.Save12, version, saveThumbnailImage, 16);
        }

        [CategoryAttribute("For Teigha only")]
        public void SaveAs(string fileName, DwgVersion version, [MarshalAs(UnmanagedType.U1)] bool saveThumbnailImage)
        {
            // Supplies the precision 16 and ends in the four-argument overload above, and from
            // there in the Save12 call.
            SaveAs(fileName, version, saveThumbnailImage, 16);
        }

        public void SaveAs(string fileName, DwgVersion version)
        {
            // Saves without a thumbnail and with precision 16, going through the same chain as the
            // other SaveAs overloads.
            SaveAs(fileName, version, false, 16);
        }

        public TimeZone SetTimeZoneAsUtcOffset(double offset)
        {
            throw new EvnoTec.ZaldeLix.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// The getter wraps the pointer from onq as a non-owning AnnotationScale, building a new
        /// wrapper on every read. The setter passes the new scale's native pointer to onp and
        /// raises a managed error for a failing status.
        /// </summary>
        public AnnotationScale Cannoscale
        {
            get
            {
                var unmanagedObject = GetUnmanagedObject();
                var result = onq(unmanagedObject);
                var ptr = new IntPtr(result);
                return new AnnotationScale(ptr, false);
            }
            set
            {
                var unmanagedObject = GetUnmanagedObject();
                var result = onp(unmanagedObject, value.GetUnmanagedObject());
                Interop.Check((int)result);
            }
        }


        /// <summary>
        /// The bool that nhq returns is passed back to the caller unchanged, marshalled as a single
        /// byte.
        /// </summary>
        public bool DwgFileWasSavedByEvnoTecSoftware
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var unmanagedObject = GetUnmanagedObject();
                return nhq(unmanagedObject);
            }
        }

        public MaintenanceReleaseVersion LastSavedAsMaintenanceVersion
        {
            get
            {
                var unmanagedObject = GetUnmanagedObject();
                var result = ngl(unmanagedObject);
                return (MaintenanceReleaseVersion)result;
            }
        }

        public DwgVersion LastSavedAsVersion
        {
            get
            {
                var unmanagedObject = GetUnmanagedObject();
                var result = ngl(unmanagedObject);
                return (DwgVersion)result;
            }
        }

        public int MaintenanceReleaseVersion
        {
            get
            {
                var unmanagedObject = GetUnmanagedObject();
                return 0xF8;
            }
        }

        /// <summary>
        /// Builds a new non-owning wrapper around the pointer from ono on every read, so two reads
        /// give two distinct managed objects over the same native manager.
        /// </summary>
        public ObjectContextManager ObjectContextManager
        {
            get
            {
                var unmanagedObject = GetUnmanagedObject();
                var result = ono(unmanagedObject);
                var ptr = new IntPtr(result);
                return new ObjectContextManager(ptr, false);
            }
        }

        public MaintenanceReleaseVersion OriginalFileMaintenanceVersion
        {
            get
            {
                var unmanagedObject = GetUnmanagedObject();
                var result = ndx(unmanagedObject);
                return (MaintenanceReleaseVersion)result;
            }
        }

        public MaintenanceReleaseVersion OriginalFileSavedByMaintenanceVersion
        {
            get
            {
                var unmanagedObject = GetUnmanagedObject();
                var result = ndv(unmanagedObject);
                return (MaintenanceReleaseVersion)result;
            }
        }

        public DwgVersion OriginalFileSavedByVersion
        {
            get
            {
                var unmanagedObject = GetUnmanagedObject();
                var result = ndv(unmanagedObject);
                return (DwgVersion)result;
            }
        }

        public DwgVersion OriginalFileVersion
        {
            get
            {
                var unmanagedObject = GetUnmanagedObject();
                var result = ndx(unmanagedObject);
                return (DwgVersion)result;
            }
        }

        /// <summary>
        /// Returns null when onk returns null. Otherwise the managed SecurityParameters is built
        /// from the native block, and the block is then released with delete and a size of 80. The
        /// caller never sees the native pointer.
        /// </summary>
        public SecurityParameters SecurityParameters
        {
            get
            {
                var unmanagedObject = GetUnmanagedObject();
                var returnValue = onk(unmanagedObject);
                if (returnValue == null)
                    return null;
                var securityParameters = new SecurityParameters(returnValue);
                delete(returnValue, 80);
                return securityParameters;
            }
        }

        /// <summary>
        /// Setter only. The bitmap is converted into an unmanaged block, which onl then reads. The
        /// block is freed with Marshal.FreeHGlobal only after the native call, because onl still
        /// reads it during the call. The size reported through the out parameter is not used after
        /// the conversion.
        /// </summary>
        public System.Drawing.Bitmap ThumbnailBitmap
        {
            set
            {
                var unmanagedObject = GetUnmanagedObject();
                var result = 0;
                var unmanagedPointer = Marshaler.BitmapToBitmapInfo(value, out result);
                var results = onl(unmanagedObject, unmanagedPointer.ToPointer());
                Interop.Check((int)results);
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }

        /// <summary>
        /// The pointer from ons is passed to RXObject.Create with autoDelete false, and the result
        /// is cast to TransactionManager. A wrapper of a different type would make the cast throw.
        /// </summary>
        public TransactionManager TransactionManager
        {
            get
            {
                var unmanagedObject = GetUnmanagedObject();
				var returnValue = ons(unmanagedObject);
                var unmanagedPointer = new IntPtr(returnValue);
                return (TransactionManager)RXObject.Create(unmanagedPointer, false);
            }
        }

        /// <summary>
        /// The getter returns olp's value widened to int. The setter narrows the value to byte
        /// before olo; in the default unchecked context 256 becomes 0 and 300 becomes 44.
        /// </summary>
        public int UpdateThumbnail
        {
            get
            {
                var unmanagedObject = GetUnmanagedObject();
                return olp(unmanagedObject);
            }
            set
            {
                var unmanagedObject = GetUnmanagedObject();
                var result = value;
                var results = olo(unmanagedObject, (byte)result);
                Interop.Check((int)results);
            }
        }

        /// <summary>
        /// Setter only. The record's native pointer is handed to omh, and the status is checked.
        /// </summary>
        public DimStyleTableRecord DimstyleData
        {
            set
            {
                var unmanagedObject = GetUnmanagedObject();
                var result = omh(unmanagedObject, value.GetUnmanagedObject());
                Interop.Check((int)result);
            }
        }

        public DbHomeView HomeView
        {
            get
            {
                var outValue = default(ZcDbHomeView*);
                var outValuePtr = (ZcDbHomeView*)@new(16);
                var constructed = false;
                try
                {
                    if (outValuePtr != null)
                        outValue = oog(outValuePtr);
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                        delete(outValuePtr, 16);
                };
                var result = zcdbGetHomeView(GetUnmanagedObject(), outValue);
                Interop.Check((int)result);
                var unmanagedPointer = new IntPtr(outValue);
                return new DbHomeView(unmanagedPointer, true);
            }
        }

        /// <summary>
        /// A double passes through in both directions without conversion. Only the setter checks a
        /// status, from oll.
        /// </summary>
        public double MsOleScale
        {
            get
            {
                return olm(GetUnmanagedObject());
            }
            set
            {
                var result = oll(GetUnmanagedObject(), value);
                Interop.Check((int)result);
            }
        }

        /// <summary>
        /// The setter narrows the value to short for olj; in the default unchecked context 70000
        /// becomes 4464 (70000 − 65536).
        /// </summary>
        public int LayerNotify
        {
            get
            {
                var unmanagedObject = GetUnmanagedObject();
                return olk(unmanagedObject);
            }
            set
            {
                var unmanagedObject = GetUnmanagedObject();
                var result = value;
                var results = olj(unmanagedObject, (short)result);
                Interop.Check((int)results);
            }
        }

        /// <summary>
        /// The value is narrowed to byte for olh, the same way as UpdateThumbnail; the getter
        /// widens oli's result.
        /// </summary>
        public int LayerEval
        {
            get
            {
                var unmanagedObject = GetUnmanagedObject();
                return oli(unmanagedObject);
            }
            set
            {
                var unmanagedObject = GetUnmanagedObject();
                var result = value;
                var results = olh(unmanagedObject, (byte)result);
                Interop.Check((int)results);
            }
        }

        /// <summary>
        /// Also narrowed to byte, this time for olf, before the status check.
        /// </summary>
        public int Indexctl
        {
            get
            {
                var unmanagedObject = GetUnmanagedObject();
                return olg(unmanagedObject);
            }
            set
            {
                var unmanagedObject = GetUnmanagedObject();
                var result = value;
                var results = olf(unmanagedObject, (byte)result);
                Interop.Check((int)results);
            }
        }

        /// <summary>
        /// This one narrows to sbyte rather than byte, so in the default unchecked context 200
        /// becomes −56 before it reaches old.
        /// </summary>
        public int PdfFrame
        {
            get
            {
                var unmanagedObject = GetUnmanagedObject();
                return ole(unmanagedObject);
            }
            set
            {
                var unmanagedObject = GetUnmanagedObject();
                var result = value;
                var results = old(unmanagedObject, (sbyte)result);
                Interop.Check((int)results);
            }
        }

        /// <summary>
        /// The value is narrowed to byte for okg; the getter returns okh's value.
        /// </summary>
        public int DgnFrame
        {
            get
            {
                var unmanagedObject = GetUnmanagedObject();
                return okh(unmanagedObject);
            }
            set
            {
                var unmanagedObject = GetUnmanagedObject();
                var result = value;
                var results = okg(unmanagedObject, (byte)result);
                Interop.Check((int)results);
            }
        }

        /// <summary>
        /// The value is narrowed to byte for oke; the getter returns okf's value.
        /// </summary>
        public int DwfFrame
        {
            get
            {
                var unmanagedObject = GetUnmanagedObject();
                return okf(unmanagedObject);
            }
            set
            {
                var unmanagedObject = GetUnmanagedObject();
                var result = value;
                var results = oke(unmanagedObject, (byte)result);
                Interop.Check((int)results);
            }
        }

        /// <summary>
        /// Narrowed to short like LayerNotify, then passed to olb.
        /// </summary>
        public int DxEval
        {
            get
            {
                var unmanagedObject = GetUnmanagedObject();
                return olc(unmanagedObject);
            }
            set
            {
                var unmanagedObject = GetUnmanagedObject();
                var result = value;
                var results = olb(unmanagedObject, (short)result);
                Interop.Check((int)results);
            }
        }

        /// <summary>
        /// Read-only. ola's bool is returned directly, marshalled as one byte.
        /// </summary>
        public bool IsBeingDestroyed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var unmanagedObject = GetUnmanagedObject();
                return ola(unmanagedObject);
            }
        }

        /// <summary>
        /// The double is passed to okp unchanged, and the status is checked.
        /// </summary>
        public double MLeaderscale
        {
            get
            {
                var unmanagedObject = GetUnmanagedObject();
                return okq(unmanagedObject);
            }
            set
            {
                var unmanagedObject = GetUnmanagedObject();
                var result = value;
                var results = okp(unmanagedObject, result);
                Interop.Check((int)results);
            }
        }

        /// <summary>
        /// The bool is marshalled as one byte in both directions: the getter returns oko's result
        /// and the setter passes the value to okn.
        /// </summary>
        public bool Dimsho
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var unmanagedObject = GetUnmanagedObject();
                return oko(unmanagedObject);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var unmanagedObject = GetUnmanagedObject();
                var result = value;
                var results = okn(unmanagedObject, result);
                Interop.Check((int)results);
            }
        }

        /// <summary>
        /// Read-only. okm's bool is returned as is.
        /// </summary>
        public bool NeedsRecovery
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var unmanagedObject = GetUnmanagedObject();
                return okm(unmanagedObject);
            }
        }

        /// <summary>
        /// As with ObjectContextManager, each read wraps okl's pointer in a new non-owning
        /// DataLinkManager.
        /// </summary>
        public DataLinkManager DataLinkManager
        {
            get
            {
                var unmanagedObject = GetUnmanagedObject();
                var result = okl(unmanagedObject);
                var ptr = new IntPtr(result);
                return new DataLinkManager(ptr, false);
            }
        }

        /// <summary>
        /// Every instance event follows this pattern. Both add and remove go through
        /// GetOrCreateEventImpl with this database's native pointer, then forward the handler to
        /// the matching method on the returned object. Because of the null-conditional call, a null
        /// result from that lookup means the handler is neither added nor removed, and no error is
        /// raised.
        /// </summary>
        public event EventHandler AbortDxfIn
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_AbortDxfIn(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_AbortDxfIn(value);
            }
        }

        public event EventHandler AbortDxfOut
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_AbortDxfOut(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_AbortDxfOut(value);
            }
        }

        public event EventHandler AbortSave
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_AbortSave(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_AbortSave(value);
            }
        }

        /// <summary>
        /// Uses IdMappingEventHandler, the same handler type as BeginDeepCloneTranslation,
        /// InsertMappingAvailable and WblockMappingAvailable.
        /// </summary>
        public event IdMappingEventHandler BeginDeepClone
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_BeginDeepClone(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_BeginDeepClone(value);
            }
        }

        public event IdMappingEventHandler BeginDeepCloneTranslation
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_BeginDeepCloneTranslation(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_BeginDeepCloneTranslation(value);
            }
        }

        public event EventHandler BeginDxfIn
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_BeginDxfIn(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_BeginDxfIn(value);
            }
        }

        public event EventHandler BeginDxfOut
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_BeginDxfOut(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_BeginDxfOut(value);
            }
        }

        /// <summary>
        /// Has its own handler type, BeginInsertEventHandler. Its subscriptions still go through
        /// the per-database event object like the events around it.
        /// </summary>
        public event BeginInsertEventHandler BeginInsert
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_BeginInsert(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_BeginInsert(value);
            }
        }

        /// <summary>
        /// Shares DatabaseIOEventHandler with DwgFileOpened and SaveComplete.
        /// </summary>
        public event DatabaseIOEventHandler BeginSave
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_BeginSave(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_BeginSave(value);
            }
        }

        /// <summary>
        /// Each of the four BeginWblock events has its own handler type but is routed the same way.
        /// </summary>
        public event BeginWblockBlockEventHandler BeginWblockBlock
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_BeginWblockBlock(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_BeginWblockBlock(value);
            }
        }

        public event BeginWblockEntireDatabaseEventHandler BeginWblockEntireDatabase
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_BeginWblockEntireDatabase(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_BeginWblockEntireDatabase(value);
            }
        }

        public event BeginWblockObjectsEventHandler BeginWblockObjects
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_BeginWblockObjects(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_BeginWblockObjects(value);
            }
        }

        public event BeginWblockSelectedObjectsEventHandler BeginWblockSelectedObjects
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_BeginWblockSelectedObjects(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_BeginWblockSelectedObjects(value);
            }
        }

        /// <summary>
        /// Static, unlike the events around it. Handlers are combined into a static field of
        /// CMgdDatabaseEventImpl, so they belong to no single database and no native pointer is
        /// involved. Removing a handler that was never added leaves the field unchanged, and
        /// removing the last one sets it to null.
        /// </summary>
        public static event EventHandler DatabaseConstructed
        {
            add
            {
                CMgdDatabaseEventImpl.m_pDatabaseConstructedEvent = (EventHandler)Delegate.Combine(CMgdDatabaseEventImpl.m_pDatabaseConstructedEvent, value);
            }
            remove
            {
                CMgdDatabaseEventImpl.m_pDatabaseConstructedEvent = (EventHandler)Delegate.Remove(CMgdDatabaseEventImpl.m_pDatabaseConstructedEvent, value);
            }
        }

        /// <summary>
        /// Instance event; registration goes through the per-database event object, unlike the
        /// static DatabaseConstructed above.
        /// </summary>
        public event EventHandler DatabaseToBeDestroyed
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_DatabaseToBeDestroyed(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_DatabaseToBeDestroyed(value);
            }
        }

        public event EventHandler DeepCloneAborted
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_DeepCloneAborted(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_DeepCloneAborted(value);
            }
        }

        public event EventHandler DeepCloneEnded
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_DeepCloneEnded(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_DeepCloneEnded(value);
            }
        }

        /// <summary>
        /// Routed through the event object like the other instance events; this class does not
        /// raise it directly.
        /// </summary>
        public event EventHandler Disposed
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_Disposed(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_Disposed(value);
            }
        }

        public event DatabaseIOEventHandler DwgFileOpened
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_DwgFileOpened(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_DwgFileOpened(value);
            }
        }

        public event EventHandler DxfInComplete
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_DxfInComplete(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_DxfInComplete(value);
            }
        }

        public event EventHandler DxfOutComplete
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_DxfOutComplete(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_DxfOutComplete(value);
            }
        }

        public event EventHandler InitialDwgFileOpenComplete
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_InitialDwgFileOpenComplete(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_InitialDwgFileOpenComplete(value);
            }
        }

        public event EventHandler InsertAborted
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_InsertAborted(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_InsertAborted(value);
            }
        }

        public event EventHandler InsertEnded
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_InsertEnded(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_InsertEnded(value);
            }
        }

        public event IdMappingEventHandler InsertMappingAvailable
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_InsertMappingAvailable(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_InsertMappingAvailable(value);
            }
        }

        /// <summary>
        /// ObjectEventHandler is shared with ObjectModified, ObjectOpenedForModify,
        /// ObjectReappended and ObjectUnappended, while ObjectErased below uses its own
        /// ObjectErasedEventHandler.
        /// </summary>
        public event ObjectEventHandler ObjectAppended
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_ObjectAppended(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_ObjectAppended(value);
            }
        }

        public event ObjectErasedEventHandler ObjectErased
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_ObjectErased(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_ObjectErased(value);
            }
        }

        public event ObjectEventHandler ObjectModified
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_ObjectModified(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_ObjectModified(value);
            }
        }

        public event ObjectEventHandler ObjectOpenedForModify
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_ObjectOpenedForModify(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_ObjectOpenedForModify(value);
            }
        }

        public event ObjectEventHandler ObjectReappended
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_ObjectReappended(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_ObjectReappended(value);
            }
        }

        public event ObjectEventHandler ObjectUnappended
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_ObjectUnappended(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_ObjectUnappended(value);
            }
        }

        public event EventHandler PartialOpenNotice
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_PartialOpenNotice(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_PartialOpenNotice(value);
            }
        }

        public event ProxyResurrectionCompletedEventHandler ProxyResurrectionCompleted
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_ProxyResurrectionCompleted(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_ProxyResurrectionCompleted(value);
            }
        }

        public event DatabaseIOEventHandler SaveComplete
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_SaveComplete(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_SaveComplete(value);
            }
        }

        /// <summary>
        /// Forms a pair with SystemVariableWillChange below; the two use different handler types,
        /// one for the change and one for the pending change.
        /// </summary>
        public event SystemVariableChangedEventHandler SystemVariableChanged
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_SystemVariableChanged(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_SystemVariableChanged(value);
            }
        }

        public event SystemVariableChangingEventHandler SystemVariableWillChange
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_SystemVariableWillChange(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_SystemVariableWillChange(value);
            }
        }

        public event EventHandler WblockAborted
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_WblockAborted(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_WblockAborted(value);
            }
        }

        public event EventHandler WblockEnded
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_WblockEnded(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_WblockEnded(value);
            }
        }

        public event IdMappingEventHandler WblockMappingAvailable
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_WblockMappingAvailable(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_WblockMappingAvailable(value);
            }
        }

        /// <summary>
        /// Uses WblockNoticeEventHandler, distinct from the IdMappingEventHandler of
        /// WblockMappingAvailable above.
        /// </summary>
        public event WblockNoticeEventHandler WblockNotice
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_WblockNotice(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_WblockNotice(value);
            }
        }

        /// <summary>
        /// The second static event. It keeps handlers in the shared static field
        /// m_pXrefAttachAbortedEvent with Delegate.Combine and Delegate.Remove, while the matching
        /// XrefAttachEnded below is registered per database.
        /// </summary>
        public static event EventHandler XrefAttachAborted
        {
            add
            {
                CMgdDatabaseEventImpl.m_pXrefAttachAbortedEvent = (EventHandler)Delegate.Combine(CMgdDatabaseEventImpl.m_pXrefAttachAbortedEvent, value);
            }
            remove
            {
                CMgdDatabaseEventImpl.m_pXrefAttachAbortedEvent = (EventHandler)Delegate.Remove(CMgdDatabaseEventImpl.m_pXrefAttachAbortedEvent, value);
            }
        }

        public event EventHandler XrefAttachEnded
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_XrefAttachEnded(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_XrefAttachEnded(value);
            }
        }

        /// <summary>
        /// XrefBeginOperationEventHandler is shared by this event, XrefBeginOtherAttached and
        /// XrefBeginRestore.
        /// </summary>
        public event XrefBeginOperationEventHandler XrefBeginAttached
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_XrefBeginAttached(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_XrefBeginAttached(value);
            }
        }

        public event XrefBeginOperationEventHandler XrefBeginOtherAttached
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_XrefBeginOtherAttached(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_XrefBeginOtherAttached(value);
            }
        }

        public event XrefBeginOperationEventHandler XrefBeginRestore
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_XrefBeginRestore(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_XrefBeginRestore(value);
            }
        }

        public event XrefComandeeredEventHandler XrefComandeered
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_XrefComandeered(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_XrefComandeered(value);
            }
        }

        public event XrefPreXrefLockFileEventHandler XrefPreXrefLockFile
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_XrefPreXrefLockFile(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_XrefPreXrefLockFile(value);
            }
        }

        public event XrefRedirectedEventHandler XrefRedirected
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_XrefRedirected(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_XrefRedirected(value);
            }
        }

        public event EventHandler XrefRestoreAborted
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_XrefRestoreAborted(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_XrefRestoreAborted(value);
            }
        }

        public event EventHandler XrefRestoreEnded
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_XrefRestoreEnded(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_XrefRestoreEnded(value);
            }
        }

        /// <summary>
        /// The three XrefSubCommand events each use their own handler type but follow the same
        /// per-database lookup and forwarding.
        /// </summary>
        public event XrefSubCommandAbortedEventHandler XrefSubCommandAborted
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_XrefSubCommandAborted(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_XrefSubCommandAborted(value);
            }
        }

        public event XrefSubCommandStartEventHandler XrefSubCommandStart
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_XrefSubCommandStart(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_XrefSubCommandStart(value);
            }
        }

        public event XrefSubCommandEndEventHandler XrefSubCommandEnd
        {
            add
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.add_XrefSubCommandEnd(value);
            }
            remove
            {
                var eventImpl = CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetUnmanagedObject());
                eventImpl?.remove_XrefSubCommandEnd(value);
            }
        }
    }
}
