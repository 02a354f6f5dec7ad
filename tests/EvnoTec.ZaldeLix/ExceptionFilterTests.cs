using EvnoTec.ZaldeLix.Runtime;
using Xunit;

namespace Tests.EvnoTecZaldeLix
{
    public class ExceptionFilterTests
    {
        private sealed class OnlyInvalidInput : ExceptionFilter
        {
            public readonly Exception Thrown;
            public Exception Caught;

            public OnlyInvalidInput(Exception thrown)
            {
                Thrown = thrown;
            }

            protected override void Catcher(Exception ex) => Caught = ex;

            protected override bool Filter(Exception ex) => ex.ErrorStatus == ErrorStatus.InvalidInput;

            protected override void InvokeWorker() => throw Thrown;
        }

        [Fact]
        public void AnExceptionTheFilterRejectsReachesTheCaller()
        {
            var accepted = new OnlyInvalidInput(new Exception(ErrorStatus.InvalidInput, "in"));
            accepted.Invoke();
            Assert.Same(accepted.Thrown, accepted.Caught);

            var rejected = new OnlyInvalidInput(new Exception(ErrorStatus.NotImplementedYet, "out"));
            Assert.Same(rejected.Thrown, Assert.Throws<Exception>(() => rejected.Invoke()));
            Assert.Null(rejected.Caught);
        }
    }
}
