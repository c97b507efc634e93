// The service's own PostSharp aspect, written from the attribute on GetFindCdsOleDeclaration (no file held it).
// PostSharp is not woven here (stubs/PostSharp): an aspect runs only when code hands it an args object.
using System;
using System.Data.SqlClient;
using CYRETIX.Common.Logging;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    /// <summary>Calls the method again when SQL Server chose it as a deadlock victim (error 1205), at most <see cref="MaxRetryAttempts"/> times.</summary>
    [Serializable]
    public class RetryOnDeadlockAspectAttribute : MethodInterceptionAspect
    {
        private const int DeadlockVictimErrorNumber = 1205;

        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(RetryOnDeadlockAspectAttribute));

        public int MaxRetryAttempts { get; set; }

        public override void OnInvoke(MethodInterceptionArgs args)
        {
            for (var retry = 0; ; retry++)
            {
                try
                {
                    args.Proceed();
                    return;
                }
                catch (SqlException ex) when (ex.Number == DeadlockVictimErrorNumber && retry < MaxRetryAttempts)
                {
                    Logger.WarnFormat("{0} was chosen as a deadlock victim; retry {1} of {2}", args.Method?.Name, retry + 1, MaxRetryAttempts);
                }
            }
        }
    }
}
