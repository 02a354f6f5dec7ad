using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Geometry;
using Xunit;

namespace Tests.EvnoTecZaldeLix
{
    public class ResultBufferTests
    {
        [Fact]
        public void TypedValuesComeBackAsTheyWereGiven()
        {
            var values = new[]
            {
                new TypedValue(1, "text"), new TypedValue(70, (short)5), new TypedValue(90, 123456),
                new TypedValue(40, 2.5), new TypedValue(10, new Point3d(1, 2, 3)),
            };
            using (var buffer = new ResultBuffer(values[0], values[1], values[2]))
            {
                buffer.Add(values[3]);
                buffer.Add(values[4]);
                Assert.Equal(values, buffer.AsArray());
            }
        }
    }
}
