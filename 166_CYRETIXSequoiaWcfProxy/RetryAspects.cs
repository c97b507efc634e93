// The proxy's own PostSharp aspects, written from the attributes on the proxy methods (no file held them).
// PostSharp is not woven here (stubs/PostSharp): an aspect runs only when code hands it an args object.
using System;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using CYRETIX.Common.Logging;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.WcfProxy
{
    /// <summary>Retries the call when it fails with one of <see cref="ExceptionsToHandle"/>, at most <see cref="MaximumRetryAttempts"/> times; other failures are logged and passed back.</summary>
    [Serializable]
    public class LogExceptionsAndRetryAttribute : MethodInterceptionAspect
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(LogExceptionsAndRetryAttribute));

        public int MaximumRetryAttempts { get; set; }

        public int MillisecondsDelayBetweenAttempts { get; set; }

        public Type[] ExceptionsToHandle { get; set; }

        public override void OnInvoke(MethodInterceptionArgs args)
        {
            for (var retry = 0; ; retry++)
            {
                try
                {
                    args.Proceed();
                    return;
                }
                catch (Exception ex) when (retry < MaximumRetryAttempts && (ExceptionsToHandle ?? Type.EmptyTypes).Any(type => type.IsInstanceOfType(ex)))
                {
                    Logger.WarnFormat("{0} failed ({1}); retry {2} of {3}", args.Method?.Name, ex.Message, retry + 1, MaximumRetryAttempts);
                    Thread.Sleep(MillisecondsDelayBetweenAttempts);
                }
                catch (Exception ex)
                {
                    Logger.Error(string.Format("{0} failed", args.Method?.Name), ex);
                    throw;
                }
            }
        }
    }

    /// <summary>Retries the call for as long as the service cannot be reached (faults the service answers with are passed back).</summary>
    [Serializable]
    public class RetryIndefinitelyAttribute : MethodInterceptionAspect
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(RetryIndefinitelyAttribute));

        public int MillisecondsDelayBetweenAttempts { get; set; } = 1000;

        public override void OnInvoke(MethodInterceptionArgs args)
        {
            while (true)
            {
                try
                {
                    args.Proceed();
                    return;
                }
                catch (Exception ex) when (ex is TimeoutException || (ex is CommunicationException && !(ex is FaultException)))
                {
                    Logger.WarnFormat("{0} could not reach the service ({1}); retrying", args.Method?.Name, ex.Message);
                    Thread.Sleep(MillisecondsDelayBetweenAttempts);
                }
            }
        }
    }

    /// <summary>Marks a call whose channel is kept open by the caller (the proxy's channels are made per call).</summary>
    [Serializable]
    public class KeepChannelAliveAttribute : OnMethodBoundaryAspect
    {
    }
}
