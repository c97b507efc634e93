/*
 * Tests that the serial number reset controller schedules a daily timer. When the timer fires, the
 * controller resets each declaration's local reference serial number, even after one reset fails.
 * A RealProxy stands in for the reference data service client and records each call's method and
 * first argument, failing only the first call. A manual timer keeps the callback and schedule it
 * is given, so the test can fire it itself. Stopping the controller is checked through the timer's
 * cleared callback.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Sequoia.LongRunningProcessHostingService.ResetSerialNumber;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ReferenceDataService;
using Xunit;

namespace Backend.Tests.LongRunningProcessHosting
{
    public class ResetSerialNumberControllerTests
    {
        // a reference data service client that records the keys it is asked to reset; the first reset fails
        private class ReferenceDataServiceClientFactory : RealProxy, IServiceClientFactory
        {
            public readonly List<string> ResetKeys = new List<string>();

            /// <summary>
            /// The transparent proxy implements IReferenceDataServiceClient, and every call on it
            /// arrives at Invoke.
            /// </summary>
            public ReferenceDataServiceClientFactory() : base(typeof(IReferenceDataServiceClient))
            {
            }

            /// <summary>
            /// Hands back the same proxy for any client type asked for; the cast succeeds for the
            /// reference data client.
            /// </summary>
            public TServiceClient GetServiceClient<TServiceClient>(params object[] constructorOverrides) where TServiceClient : IServiceClient
                => (TServiceClient)GetTransparentProxy();

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                ResetKeys.Add(call.MethodName + " " + call.GetArg(0));
                // A ReturnMessage carrying an exception makes the proxied call throw it at the
                // caller, so the first reset fails with a TimeoutException and later ones return
                // normally with no value.
                return ResetKeys.Count == 1
                    ? new ReturnMessage(new TimeoutException("service busy"), call)
                    : new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
            }
        }

        private class ManualTimer : ITimerFactory, IWrappedTimer
        {
            public TimerCallback Callback;
            public TimeSpan DueTime;
            public TimeSpan Period;

            /// <summary>
            /// Returning itself lets the test read what the controller passed to Start.
            /// </summary>
            public IWrappedTimer GetTimer() => this;

            public void Start(TimerCallback callback, object state, TimeSpan dueTime, TimeSpan period)
            {
                Callback = callback;
                DueTime = dueTime;
                Period = period;
            }

            /// <summary>
            /// These overloads throw, so a controller that used one of them would fail the test.
            /// </summary>
            public void Start(TimerCallback callback) => throw new NotSupportedException();
            public void Start(TimerCallback callback, object state, int dueTime, int period) => throw new NotSupportedException();
            public void Start(TimerCallback callback, object state, long dueTime, long period) => throw new NotSupportedException();
            public void Start(TimerCallback callback, object state, uint dueTime, uint period) => throw new NotSupportedException();

            public void Stop() => Callback = null;
        }

        [Fact]
        public void Start_ResetsEachLocalReferenceSerialNumberBeforeMidnight_EvenWhenOneResetFails()
        {
            var serviceClientFactory = new ReferenceDataServiceClientFactory();
            var timer = new ManualTimer();
            var controller = new ResetSerialNumberController(serviceClientFactory, timer);

            controller.Start();
            // The first run is set for some time within the next day, and then the timer repeats
            // every day.
            Assert.True(timer.DueTime > TimeSpan.Zero && timer.DueTime < TimeSpan.FromDays(1));
            Assert.Equal(TimeSpan.FromDays(1), timer.Period);

            // Runs the timer's work synchronously, as the timer would at its due time.
            timer.Callback(null);
            // All three keys are tried in order although the first reset throws; in the C#
            // literals each doubled backslash stands for a single one.
            Assert.Equal(new[]
            {
                "ResetSerialNumber serial:\\\\cdsDeclaration\\lrn",
                "ResetSerialNumber serial:\\\\safetyAndSecurityDeclaration\\lrn",
                "ResetSerialNumber serial:\\\\icsDeclaration\\lrn"
            }, serviceClientFactory.ResetKeys);

            controller.Stop();
            // A null callback shows that stopping the controller stopped its timer.
            Assert.Null(timer.Callback);
        }
    }
}
