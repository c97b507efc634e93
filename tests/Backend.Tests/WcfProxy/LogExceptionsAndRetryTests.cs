using System;
using CYRETIX.Sequoia.WcfProxy;
using PostSharp.Aspects;
using Xunit;

namespace Backend.Tests.WcfProxy
{
    public class LogExceptionsAndRetryTests
    {
        private static readonly LogExceptionsAndRetryAttribute Aspect = new LogExceptionsAndRetryAttribute
        {
            MaximumRetryAttempts = 3,
            MillisecondsDelayBetweenAttempts = 1,
            ExceptionsToHandle = new[] { typeof(TimeoutException) }
        };

        [Fact]
        public void CallTimingOutIsRetriedUntilItAnswers()
        {
            var calls = 0;
            var args = new MethodInterceptionArgs(null, null, new Arguments(), (instance, arguments) =>
                ++calls < 3 ? throw new TimeoutException() : "answer");

            Aspect.OnInvoke(args);

            Assert.Equal("answer", args.ReturnValue);
            Assert.Equal(3, calls);
        }

        [Fact]
        public void OtherFailuresAndTheLastTimeoutArePassedBack()
        {
            var calls = 0;
            Assert.Throws<InvalidOperationException>(() => Aspect.OnInvoke(new MethodInterceptionArgs(null, null, new Arguments(), (i, a) =>
            {
                calls++;
                throw new InvalidOperationException();
            })));
            Assert.Equal(1, calls);

            calls = 0;
            Assert.Throws<TimeoutException>(() => Aspect.OnInvoke(new MethodInterceptionArgs(null, null, new Arguments(), (i, a) =>
            {
                calls++;
                throw new TimeoutException();
            })));
            Assert.Equal(4, calls);
        }
    }
}
