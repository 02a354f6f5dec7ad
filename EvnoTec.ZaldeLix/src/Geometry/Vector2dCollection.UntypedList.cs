using System.Collections;

namespace EvnoTec.ZaldeLix.Geometry
{
    // The untyped list members of Vector2dCollection (Vector2dCollection.cs), over its typed ones.
    public sealed partial class Vector2dCollection
    {
        /// <summary>
        /// The typed members do the work. A value of another type throws on the cast in Add, Insert
        /// and Remove, while Contains gives false and IndexOf gives -1.
        /// </summary>
        int IList.Add(object value) => Add((Vector2d)value);
        bool IList.Contains(object value) => value is Vector2d vector && Contains(vector);
        int IList.IndexOf(object value) => value is Vector2d vector ? IndexOf(vector) : -1;
        void IList.Insert(int index, object value) => Insert(index, (Vector2d)value);
        void IList.Remove(object value) => Remove((Vector2d)value);
    }
}
