/*
 * xUnit tests of the geometry and color value types and their collections. They check equality
 * within a tolerance, point, vector and scale arithmetic, how collections enumerate, insert,
 * remove, copy and trim, that inserting at index Count appends, and a read-only view over a pinned
 * native int array.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Geometry;
using Xunit;

namespace Tests.EvnoTecZaldeLix.Geometry
{
    public class GeometryTests
    {
        [Fact]
        public void EqualityHoldsInsideTheToleranceOnly()
        {
            Vector3d v = new Vector3d(1, 2, 3);
            // The 1e-4 difference in z lies inside 1e-3, so the loose tolerance accepts it, while
            // Tolerance.Global and == are both expected to reject it.
            Vector3d near = new Vector3d(1, 2, 3 + 1e-4);
            Assert.True(v.IsEqualTo(near, new Tolerance(1e-3, 1e-3)));
            Assert.False(v.IsEqualTo(near, Tolerance.Global));
            Assert.False(v == near);

            // The first tolerance is for vectors, the second for points and parameters.
            CustomScale scale = new CustomScale(1, 2);
            // The differences of 3e-4 and 4e-4 pass only when the first tolerance is 1e-3, even
            // with the second at 1e-3. So scales are expected to compare with the first tolerance.
            CustomScale scaleNear = new CustomScale(1.0003, 2.0004);
            Assert.True(scale.IsEqualTo(scaleNear, new Tolerance(1e-3, 1e-9)));
            Assert.False(scale.IsEqualTo(scaleNear, new Tolerance(1e-9, 1e-3)));
            CompositeParameter param = new CompositeParameter(0, 0.5);
            // A 1e-6 difference passes only when the second tolerance is loose, so parameters are
            // expected to compare with the second tolerance.
            CompositeParameter paramNear = new CompositeParameter(0, 0.5 + 1e-6);
            Assert.True(param.IsEqualTo(paramNear, new Tolerance(1e-9, 1e-3)));
            Assert.False(param.IsEqualTo(paramNear, new Tolerance(1e-3, 1e-9)));

            // Scale3d == is expected to accept a difference of 1e-12 but reject one of 0.001.
            Assert.True(new Scale3d(2, 2, 2) == new Scale3d(2, 2, 2 + 1e-12));
            Assert.False(new Scale3d(2, 2, 2) == new Scale3d(2, 2, 2.001));
        }

        [Fact]
        public void PointsVectorsAndScalesCombine()
        {
            Point3d start = new Point3d(1, 1, 0);
            Point3d end = new Point3d(4, 5, 2);
            // (4,5,2) minus (1,1,0) gives (3,4,2). Adding that back to start must land exactly on
            // end, at distance 0.
            Assert.True(end - start == new Vector3d(3, 4, 2));
            Assert.Equal(0.0, (start + (end - start)).DistanceTo(end));
            // This is a 3-4-5 right triangle in the XY plane, so the distance is 5.
            Assert.Equal(5.0, new Point3d(0, 0, 0).DistanceTo(new Point3d(3, 4, 0)));
            // Scales multiply component by component: 2·5, 3·6 and 4·7.
            Assert.True(new Scale3d(2, 3, 4) * new Scale3d(5, 6, 7) == new Scale3d(10, 18, 28));
            Assert.True(2 * new Scale3d(1, 2, 3) == new Scale3d(2, 4, 6));
        }

        [Fact]
        public void CollectionsEnumerateWhatTheyHold()
        {
            // Items given to the constructor come first, Add appends after them, and enumeration
            // yields them in that order.
            DoubleCollection doubles = new DoubleCollection(new[] { 1.5, 2.5 });
            doubles.Add(3.5);
            List<double> seenDoubles = new List<double>();
            foreach (double d in doubles)
            {
                seenDoubles.Add(d);
            }
            Assert.Equal(new[] { 1.5, 2.5, 3.5 }, seenDoubles);

            IntegerCollection ints = new IntegerCollection(new[] { 1, 2, 4 });
            // Insert(2, 3) turns [1, 2, 4] into [1, 2, 3, 4]; RemoveAt(0) then drops the 1.
            ints.Insert(2, 3);
            ints.RemoveAt(0);
            List<int> seenInts = new List<int>();
            foreach (int i in ints)
            {
                seenInts.Add(i);
            }
            Assert.Equal(new[] { 2, 3, 4 }, seenInts);
        }

        [Fact]
        public void ColorCollectionsCopyAndTrimTheirItems()
        {
            TransparencyCollection transparencies = new TransparencyCollection();
            transparencies.Add(new Transparency { mWhole = 7 });
            transparencies.Add(new Transparency { mWhole = 9 });
            // The cast reaches the non-generic ICollection.CopyTo, which fills the array from
            // offset 0.
            Transparency[] copied = new Transparency[2];
            ((ICollection)transparencies).CopyTo(copied, 0);
            Assert.Equal(new[] { 7, 9 }, Array.ConvertAll(copied, t => t.mWhole));
            // Trimming must keep the items; only spare room may go.
            transparencies.TrimToSize();
            Assert.Equal(9, transparencies[1].mWhole);

            EntityColorCollection colors = new EntityColorCollection(new[] { new EntityColor { m_whole = 3 } });
            colors.TrimToSize();
            Assert.Equal(3, colors[0].m_whole);
        }

        [Fact]
        public void InsertAtCountAppends()
        {
            // The collection starts empty, so inserting at 0 and then at 1 both insert at index
            // Count and must append. One call goes through IList, the other through the typed
            // method.
            EntityColorCollection colors = new EntityColorCollection(0);
            ((IList)colors).Insert(0, new EntityColor { m_whole = 3 });
            colors.Insert(1, new EntityColor { m_whole = 5 });
            Assert.Equal(new[] { 3, 5 }, Array.ConvertAll(colors.ToArray(), c => c.m_whole));

            TransparencyCollection transparencies = new TransparencyCollection();
            transparencies.Insert(0, new Transparency { mWhole = 7 });
            Assert.Equal(7, transparencies[0].mWhole);

            IntegerCollection ints = new IntegerCollection(new[] { 1 });
            ints.Insert(1, 2);
            Assert.Equal(new[] { 1, 2 }, ints.ToArray());

            Vector2dCollection vectors = new Vector2dCollection();
            vectors.Insert(0, new Vector2d(1, 2));
            Assert.Equal(1, vectors.Count);
            Vector3dCollection vectors3d = new Vector3dCollection();
            vectors3d.Insert(0, new Vector3d(1, 2, 3));
            Assert.Equal(1, vectors3d.Count);
        }

        [Fact]
        public unsafe void ReadOnlyViewShowsTheNativeArray()
        {
            int[] native = { 4, 5, 6 };
            // fixed pins the array so the pointer stays valid. The view reads native memory, so it
            // is used only inside this block, with the length 3 passed explicitly.
            fixed (int* p = native)
            {
                ReadOnlyIntegerCollectionOnUnmanagedStorage view = new ReadOnlyIntegerCollectionOnUnmanagedStorage(p, 3);
                Assert.Equal(3, view.Count);
                Assert.Equal(native, view.ToArray());
                Assert.Equal(5, view[1]);
            }
        }
    }
}
