using EvnoTec.ZaldeLix.DatabaseServices;
using Xunit;

namespace Tests.EvnoTecZaldeLix
{
    public class CellRangeTests
    {
        [Fact]
        public void OnlyARangeWithANegativeBoundIsNull()
        {
            Assert.False(CellRange.Create(null, 0, 0, 1, 2).IsNull);
            Assert.False(CellRange.Create(null, 3, 1, 3, 1).IsNull);
            Assert.True(CellRange.Create(null, -1, -1, -1, -1).IsNull);
        }
    }
}
