using System;
using System.IO;
using System.Reflection;
using Xunit;
using ZwBase;

namespace Tests.ZwBaseLib
{
    public class ZwBaseTests
    {
        /// <summary>
        /// This media gives back a preset answer and remembers what it was asked to show or record.
        /// </summary>
        class AnsweringMedia : IExceptionMedia
        {
            public ExceptionResult Answer;
            public IException Shown, Recorded;
            public ExceptionResult SystemNoise(Exception se) { return Answer; }
            public ExceptionResult Noise(IException e) { Shown = e; return Answer; }
            public void RecordSilently(IException e) { Recorded = e; }
            public void RecordEvent(string message) { }
            public void RecordWarning(string message) { }
            public void RecordError(string message) { }
        }

        [Fact]
        public void NotifyReturnsTheMediaAnswerAndLogRecordsWithoutShowing()
        {
            var media = new AnsweringMedia { Answer = ExceptionResult.Rethrow };
            var ex = new LogicalException("Cls", "Func", "broken");
            // Notify shows the exception through Noise and returns the media's answer unchanged.
            Assert.Equal(ExceptionResult.Rethrow, ex.Notify(media));
            Assert.Same(ex, media.Shown);
            Assert.Equal("broken", media.Shown.Description);

            var logged = new InvalidArgException("Cls", "Func", "bad");
            logged.Log(media);
            Assert.Same(logged, media.Recorded);
            // Log goes only to RecordSilently, so Shown still holds the first exception.
            Assert.Same(ex, media.Shown);
        }

        [Fact]
        public void RethrowThrowsTheSameExceptionAndLevelsAreOrdered()
        {
            var ex = new SystemExceptionCarrier("File", "Copy", FaultLevel.Critical, new IOException("disk"));
            // Rethrow throws this same instance, not a wrapper.
            Assert.Same(ex, Assert.Throws<SystemExceptionCarrier>(() => ex.Rethrow()));
            Assert.Equal("disk", ex.Description);
            // FaultLevel and ExceptionLevel compare with each other, and Critical ranks above
            // Warning.
            Assert.True(FaultLevel.Info <= ExceptionLevel.Warning);
            Assert.True(ex.Level > ExceptionLevel.Warning);
            // FATAL and Fatal are the same value.
            Assert.Equal(FaultLevel.Fatal, FaultLevel.FATAL);
        }

        [Fact]
        public void FeatureGateThrowsForAFeatureTheAssemblyDoesNotDeclare()
        {
            // The test assembly declares no "LaterVersionSupport" feature, so the gate throws.
            Assert.Throws<LogicalException>(() => ZwBase.Metadata.Utility.ThrowIfCheckFeaturesPlansFail(
                Assembly.GetExecutingAssembly(), "LaterVersionSupport", "Cls", "Func"));
        }

        [Theory]
        [InlineData(new byte[] { 0xEF, 0xBB, 0xBF, 0x41 }, "UTF8")]
        [InlineData(new byte[] { 0xFF, 0xFE, 0x41, 0x00 }, "Unicode")]
        [InlineData(new byte[] { 0xFF, 0xFE, 0x00, 0x00 }, "LittleEndianUTF32")]
        [InlineData(new byte[] { 0xFE, 0xFF, 0x00, 0x41 }, "BigEndianUTF16")]
        [InlineData(new byte[] { 0x41, 0x42 }, "ASCII")]
        public void StreamEncodingComesFromTheByteOrderMark(byte[] bytes, string expected)
        {
            using (var s = new MemoryStream(bytes))
            {
                Assert.Equal(expected, ZwBase.Encoding.GetStreamEncoding(s).ToString());
                // Detection must rewind the stream to where reading starts.
                Assert.Equal(0, s.Position);
            }
        }
    }
}
