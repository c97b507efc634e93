/*
 * Checks that RetryDelegateHandler repeats a failing call, and that it throws the last failure
 * once the attempts run out.
 */
using System;
using CYRETIX.Sequoia.MessageLogService;
using Xunit;

namespace Backend.Tests.MessageLogService
{
    public class RetryDelegateHandlerTests
    {
        [Fact]
        public void MessageLogSavesAreTriedAgainAfterAFailureAndTheLastFailureIsThrownOn()
        {
            // MessageLogService.CreateMessageLog/UpdateMessageLog save through RetryDelegateHandler (retryCount 3)
            var calls = 0;
            // The first two calls throw and the third returns "saved", so there are three calls in
            // all.
            var saved = new RetryDelegateHandler().RetryHandler(3, 1, () => ++calls < 3 ? throw new TimeoutException("deadlock") : "saved");
            Assert.Equal("saved", saved);
            Assert.Equal(3, calls);

            calls = 0;
            var error = Assert.Throws<TimeoutException>(() => new RetryDelegateHandler().RetryHandler<string>(3, 1, () => throw new TimeoutException("try " + ++calls)));
            // Every call throws; "try 4" shows a first attempt plus three retries before the last
            // exception is thrown on.
            Assert.Equal("try 4", error.Message);
        }
    }
}
