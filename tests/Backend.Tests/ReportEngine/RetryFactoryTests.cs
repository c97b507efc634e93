/*
 * Checks the timeout retry controller from RetryFactory. A body that throws TimeoutException is
 * run again until it succeeds or the retry count runs out, and the cleanup delegate is called
 * after a timeout. With a count of 3 the body runs at most four times, and the last
 * TimeoutException reaches the caller. An InvalidOperationException is passed through after a
 * single call.
 */
using System;
using CYRETIX.Common.RetryPatterns;
using Xunit;

namespace Backend.Tests.ReportEngine
{
    public class RetryFactoryTests
    {
        [Fact]
        public void ATimedOutPrintIsCleanedUpAfterAndTriedAgainUntilTheRetriesRunOut()
        {
            // ReportingEngine.MessageArrived prints through GetTimeOutRetryController(3, kill the report generator)
            var calls = 0;
            var cleanups = 0;
            using (var retry = new RetryFactory().GetTimeOutRetryController(3, () => cleanups++))
            {
                retry.Execute(() => { if (++calls < 3) throw new TimeoutException(); });
            }
            Assert.Equal(3, calls);
            // The first two calls time out and the third succeeds, so the cleanup ran twice and
            // not after the success.
            Assert.Equal(2, cleanups);

            calls = 0;
            cleanups = 0;
            var retryController = new RetryFactory().GetTimeOutRetryController(3, () => cleanups++);
            Assert.Throws<TimeoutException>(() => retryController.Execute(() => { calls++; throw new TimeoutException(); }));
            // The first try plus three retries gives four calls, but only three cleanups: the
            // fourth timeout is thrown to the caller instead.
            Assert.Equal(4, calls);
            Assert.Equal(3, cleanups);

            calls = 0;
            Assert.Throws<InvalidOperationException>(() => retryController.Execute(() => { calls++; throw new InvalidOperationException(); }));
            Assert.Equal(1, calls);
        }
    }
}
