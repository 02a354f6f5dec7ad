using System.Collections;

namespace EvnoTec.ZaldeLix.Geometry
{
	// The untyped list members of Vector3dCollection (Class1.cs), over its typed ones.
	public sealed partial class Vector3dCollection
	{
		int IList.Add(object value) => Add((Vector3d)value);
		bool IList.Contains(object value) => value is Vector3d vector && Contains(vector);
		int IList.IndexOf(object value) => value is Vector3d vector ? IndexOf(vector) : -1;
		void IList.Insert(int index, object value) => Insert(index, (Vector3d)value);
		void IList.Remove(object value) => Remove((Vector3d)value);
	}
}
