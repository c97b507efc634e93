/*
 * Points Common.Logging at a capturing adapter, logs through the service's own logger factory, and
 * checks that only enabled levels are passed on, with the message, its arguments and the exception
 * intact. The adapter is global, so it is reset in finally for the other tests.
 */
using System;
using Common.Logging;
using Common.Logging.Simple;
using CYRETIX.Common.Logging;
using Xunit;

namespace Backend.Tests.Common
{
    public class LoggingServiceTests
    {
        [Fact]
        public void MessagesAtEnabledLevelsReachTheCommonLoggingAdapterAndOthersDoNot()
        {
            var adapter = new CapturingLoggerFactoryAdapter();
            LogManager.Adapter = adapter;
            try
            {
                // this logger's own events: the adapter's list also takes what other tests log meanwhile
                var testLogger = (CapturingLogger)adapter.GetLogger("Backend.Tests.Common");
                // With Info as the level, the Error call passes and the Debug call is dropped, so
                // exactly one event is expected.
                testLogger.CurrentLogLevel = LogLevel.Info;
                var failure = new InvalidOperationException("disk full");

                ILoggingService logger = new LoggerFactory().GetLoggingService("Backend.Tests.Common");
                logger.Error(x => x.Message("Could not save shipment [{0}]", 42).Exception(failure));
                logger.Debug(x => x.Message("Saving shipment [{0}]", 42));

                var captured = Assert.Single(testLogger.LoggerEvents);
                Assert.Equal(LogLevel.Error, captured.Level);
                // The argument 42 is rendered into the placeholder.
                Assert.Equal("Could not save shipment [42]", captured.RenderedMessage);
                Assert.Same(failure, captured.Exception);
            }
            finally
            {
                LogManager.Reset();
            }
        }
    }
}
