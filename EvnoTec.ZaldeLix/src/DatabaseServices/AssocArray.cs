namespace EvnoTec.ZaldeLix.DatabaseServices
{
	/// <summary>
	/// Represents an assoactive array data object.
	/// </summary>
	public sealed partial class AssocArray
	{
		#region Constructors

		/// <summary>
		/// Only records the two ids; nothing is checked or opened until later use.
		/// </summary>
		internal AssocArray (ObjectId entity, ObjectId actionBody)
		{
            m_idEntity = entity;
            m_idActionBody = actionBody;
		}
		#endregion


		#region Static methods

		/// <summary>
		/// Returns TRUE if its input object is an associative array
		/// </summary>
		public static bool IsAssociativeArray(ObjectId entity)
		{
			// An entity counts as an associative array exactly when a lookup finds an array object
			// for it.
			return null != GetAssociativeArray(entity);
		}

		#endregion


		#region Instance properties

		/// <summary>
		/// Returns entity that "holds" associative array.
		/// </summary>
		public ObjectId EntityId
		{
			get
			{
                return m_idEntity;
			}
		}

		/// <summary>
		/// Returns action body that owns AssocArray
		/// </summary>
		internal ObjectId ActionBodyId
		{
			get
			{
                return m_idActionBody;
			}
		}

		#endregion
	
		/// <summary>
		/// Both ids are fixed at construction and never change afterwards.
		/// </summary>
		ObjectId m_idEntity;
		ObjectId m_idActionBody;

	}
}
