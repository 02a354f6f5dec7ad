/*
 * Wraps a native association action body: the managed object holds a native pointer, makes a few
 * read-only queries by calling exported native functions on it, and declares the callback set a
 * derived body fills in. Every native query goes through GetUnmanagedObject, which retypes the
 * pointer kept by DBObject and passes it as the explicit pThis argument. The callbacks other than
 * EvaluateOverride are virtual with throwing defaults, while the four filing methods return a
 * status instead. ValueParam is a plain holder of three values nested beside them.
 */
using System;
using System.Runtime.InteropServices;

using EvnoTec.ZaldeLix.Runtime;

using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	/// <summary>
	/// Base for action bodies; derived classes supply the behavior through the Override callbacks.
	/// </summary>
	[Wrapper("AcDbAssocActionBody")]
	public abstract class AssocActionBody : DBObject
	{
		#region Internals

		#region Unmanaged code

		/// <summary>
		/// Reinterprets the IntPtr stored by DBObject as a typed native pointer, without checking
		/// it; each wrapper call below uses the result as the native this pointer, so it must still
		/// point to a live object when called.
		/// </summary>
		internal unsafe ZcDbAssocActionBody* GetUnmanagedObject()
		{
			return (ZcDbAssocActionBody*)UnmanagedObject.ToPointer();
		}

		#endregion

		#endregion

		#region Internal and protected constructors

		/// <summary>
		/// Forwards the pointer and the autoDelete flag unchanged to DBObject, which keeps the
		/// pointer that GetUnmanagedObject reads later; being protected internal, only derived
		/// classes or this assembly can create instances.
		/// </summary>
		protected internal AssocActionBody(
			IntPtr unmanagedObjPtr, 
			bool autoDelete
		)
			: base(unmanagedObjPtr, autoDelete)
		{}

		#endregion

		#region Unmanaged callback methods

		/// <summary>
		/// Default implementations throw NotImplementedYet, so a derived class must override every
		/// callback it expects the engine to call.
		/// </summary>
		public virtual void AddMoreObjectsToDeepCloneOverride(
			/* [In, Out] */ IdMapping idmap, 
			/* [In, Out] */ ObjectIdCollection additionalObjectsToClone
			)
		{
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// U1 makes the bool cross the boundary as a single byte; without it the default
		/// marshalling uses a four-byte BOOL and the native side would read the wrong width.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool AreDependenciesEqualOverride(
			/* [In] */ AssocDependency dependency1, 
			/* [In] */ AssocDependency dependency2
			)
		{
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool AreDependenciesOnTheSameThingOverride(
			/* [In] */ AssocDependency dependency1, 
			/* [In] */ AssocDependency dependency2
			)
		{
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Receives both the original and the cloned object, so an override can relate the
		/// dependency's old object to its copy.
		/// </summary>
		public virtual void DependentObjectClonedOverride(
			/* [In] */ AssocDependency dependency, 
			/* [In] */ DBObject obj, 
			/* [In] */ DBObject newObj
			)
		{
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
		}

		public virtual void DragStatusOverride(
			/* [In] */ DragStatus status
			)
		{
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
		}

		public virtual EvnoTec.ZaldeLix.Runtime.ErrorStatus DwgInFields(
			/* [In] */DwgFiler filer
			)
		{
			// Filing methods return the NotImplementedYet status instead of throwing; callers must
			// check the returned status.
			return EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet;
		}

		public virtual EvnoTec.ZaldeLix.Runtime.ErrorStatus DwgOutFields(
			/* [In] */DwgFiler filer
			)
		{
			return EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet;
		}

		public virtual EvnoTec.ZaldeLix.Runtime.ErrorStatus DxfInFields(
			/* [In] */DxfFiler filer
			)
		{
			return EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet;
		}

		public virtual EvnoTec.ZaldeLix.Runtime.ErrorStatus DxfOutFields(
			/* [In] */DxfFiler filer
			)
		{
			return EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool EvaluateDependencyOverride(
			/* [In] */ AssocDependency dependency
			)
		{
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// The only callback every derived action body must implement.
		/// </summary>
		public abstract void EvaluateOverride();

		/// <summary>
		/// The priority is passed by ref, so an override reports its result by assigning to the
		/// parameter rather than by returning a value.
		/// </summary>
		public virtual void EvaluationPriorityOverride(
			/* [Out] */ ref AssocEvaluationPriority priority
			)
		{
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Derived classes may replace this default; it throws NotImplementedYet.
		/// </summary>
		public virtual unsafe ObjectIdCollection GetDependenciesOverride(
			/* [In] */ [MarshalAs(UnmanagedType.U1)] bool readDependenciesWanted, 
			/* [In] */ [MarshalAs(UnmanagedType.U1)] bool writeDependenciesWanted
			)
		{
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Takes a callback instead of returning a collection; an override reports each action to
		/// evaluate by invoking it.
		/// </summary>
		public virtual void GetDependentActionsToEvaluateOverride(
			/* [In] */ ActionsToEvaluateCallback actionsToEvaluateCallback)
		{
			throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Also overridable; the default throws NotImplementedYet.
		/// </summary>
		public virtual ObjectIdCollection GetDependentObjectsOverride(
			/* [In] */[MarshalAs(UnmanagedType.U1)] bool readDependenciesWanted, 
			/* [In] */[MarshalAs(UnmanagedType.U1)] bool writeDependenciesWanted
			)
		{
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool HasDependencyCachedValueOverride(
			/* [In] */ AssocDependency dependency
			)
		{
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsEqualToOverride(
			/* [In] */ AssocAction otherAction
			)
		{
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsExternalDependencyOverride(
			/* [In] */ AssocDependency dependency
			)
		{
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsOwnedDependencyOverride(
			/* [In] */ AssocDependency dependency
			)
		{
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsRelevantDependencyChangeOverride(
			/* [In] */ AssocDependency dependency
			)
		{
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
		}

		public virtual void OwnedDependencyStatusChangedOverride(
			/* [In] */ AssocDependency ownedDependency, 
			/* [In] */ AssocStatus previousStatus
			)
		{
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
		}

		public virtual void PostProcessAfterDeepCloneCancelOverride(
			/* [In, Out] */ IdMapping idMap
			)
		{
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
		}

		public virtual void PostProcessAfterDeepCloneOverride(
			/* [In, Out] */ IdMapping idMap
			)
		{
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// The flag selects between only detaching the dependencies and also erasing them.
		/// </summary>
		public virtual void RemoveAllDependenciesOverride(
			/* [In] */ [MarshalAs(UnmanagedType.U1)] bool alsoEraseThem)
		{
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Receives the full transform as one Matrix3d, so an override applies the same matrix to
		/// everything it controls.
		/// </summary>
		public virtual void TransformActionByOverride(
			/* [In] */ Matrix3d transform
			)
		{
            throw new EvnoTec.ZaldeLix.Runtime.Exception(EvnoTec.ZaldeLix.Runtime.ErrorStatus.NotImplementedYet);
		}
		#endregion
		#region Unmanaged wrapper properties

		/// <summary>
		/// Not cached: every read calls into native code, so two reads can differ if the native
		/// status changes between them.
		/// </summary>
		public unsafe AssocStatus Status
		{
			get
			{
				#region Unmanaged code
				// The extern is declared as a local function; binding uses only the EntryPoint
				// string, which must match the exported symbol exactly, and Cdecl with pThis as
				// the first argument must match how that export takes its arguments.
				[DllImport("acdbmgd.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?status@AssocActionBody@@QBA?AW4AssocStatus@@XZ")]
				/* ZcDbAssocStatus */unsafe extern static int status (ZcDbAssocActionBody* pThis);
				#endregion
				#region Call unmanaged code
				unsafe
				{
					// The native status integer is cast straight to AssocStatus, so both
					// enumerations must keep the same values.
					return (AssocStatus)status (GetUnmanagedObject ());
				}
				#endregion
			}
		}

		#endregion

		#region Unmanaged wrapper methods

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool HasAnyErasedOrBrokenDependencies()
		{
			#region Unmanaged code

			// The return attribute on the extern must agree with the one on the public method;
			// both read the native result as one byte.
			[DllImport("acdbmgd.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?hasAnyErasedOrBrokenDependencies@AssocActionBody@@QBA_NXZ")]
			[return: MarshalAs(UnmanagedType.U1)]
			unsafe extern static bool hasAnyErasedOrBrokenDependencies (ZcDbAssocActionBody* pThis);
			#endregion

			#region Call unmanaged code
			unsafe
			{
				// Reports the native state at the moment of the call; nothing is stored on the
				// managed side.
				return hasAnyErasedOrBrokenDependencies (GetUnmanagedObject ());
			}
			#endregion
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsActionEvaluationInProgress()
		{
			#region Unmanaged code

			// Same pattern as the other queries: a locally declared export, called with this
			// object's native pointer.
			[DllImport("acdbmgd.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?isActionEvaluationInProgress@AssocActionBody@@QBA_NXZ")]
			[return: MarshalAs(UnmanagedType.U1)]
			unsafe extern static bool isActionEvaluationInProgress (ZcDbAssocActionBody* pThis);
			#endregion

			#region Call unmanaged code
			unsafe
			{
				return isActionEvaluationInProgress (GetUnmanagedObject ());
			}
			#endregion
		}

		#endregion
		#region Nested Structures

        /// <summary>
        /// Holds an expression, the id of its evaluator and its value buffer; as a struct it is
        /// copied on assignment, but the ResultBuffer inside it is shared by reference.
        /// </summary>
        public struct ValueParam
        {
			/// <summary>
			/// All three fields start as null in a default ValueParam, because a struct cannot give
			/// its fields initializers here.
			/// </summary>
			private string m_expression;
			private string m_evaluatorId;
			private ResultBuffer m_value;
			public string Expression
			{
				get
				{
					return m_expression;
				}
				set
				{
					m_expression = value;
				}
			}
			public string EvaluatorId
			{
				get
				{
					return m_evaluatorId;
				}
				set
				{
					m_evaluatorId = value;
				}
			}
			/// <summary>
			/// The setter stores the reference it is given, so later changes to that buffer through
			/// another reference show up here too.
			/// </summary>
			public ResultBuffer Value
			{
				get
				{
					return m_value;
				}
				set
				{
					m_value = value;
				}
			}
        };
		#endregion
	}
}
