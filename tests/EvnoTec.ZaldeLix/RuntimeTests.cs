using System;
using EvnoTec.ZaldeLix.Runtime;
using Xunit;

namespace Tests.EvnoTecZaldeLix
{
    public class RuntimeTests
    {
        [Fact]
        public void CheckPassesOkAndThrowsTheFailingStatus()
        {
            Interop.Check((int)ErrorStatus.OK);
            var e = Assert.Throws<EvnoTec.ZaldeLix.Runtime.Exception>(() => Interop.Check((int)ErrorStatus.InvalidInput));
            Assert.Equal(ErrorStatus.InvalidInput, e.ErrorStatus);
        }

        private sealed class CountingWrapper : DisposableWrapper
        {
            public int Deleted;

            public CountingWrapper(bool autoDelete) : base(new IntPtr(42), autoDelete)
            {
            }

            protected override void DeleteUnmanagedObject()
            {
                Deleted++;
            }
        }

        [Fact]
        public void DisposableWrapperDeletesItsNativeObjectOnce()
        {
            var owner = new CountingWrapper(true);
            owner.Dispose();
            owner.Dispose();
            Assert.Equal(1, owner.Deleted);
            Assert.Equal(IntPtr.Zero, owner.UnmanagedObject);

            var borrower = new CountingWrapper(false);
            borrower.Dispose();
            Assert.Equal(0, borrower.Deleted);
        }

        [Fact]
        public void NativeClassesMapToTheirOwnWrappers()
        {
            Assert.Equal(typeof(EvnoTec.ZaldeLix.DatabaseServices.RasterImageDef), RXClass.ManagedType("ZcDbRasterImageDef"));
            Assert.Equal(typeof(EvnoTec.ZaldeLix.DatabaseServices.Image), RXClass.ManagedType("ZcDbImage"));
        }
    }
}
