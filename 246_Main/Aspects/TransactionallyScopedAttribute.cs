/*
 * Wraps each call to the intercepted method in a transaction from an ITransactionFactory, using
 * PostSharp's method interception. The transaction is completed only when the method returns
 * normally. It is rolled back when anything in the try block throws, and it is disposed in every
 * case. Exceptions are always rethrown to the caller, and any exception that is not a
 * FaultException is also logged as an error.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Transactions;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.Common.AopPatterns.Aspects
{
    [Serializable]
    [DebuggerStepThrough]
    public sealed class TransactionallyScopedAttribute : MethodInterceptionAspect
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof (MethodBoundaryLoggingAttribute));

        public TransactionType TransactionType { get; set; } 
        public ITransactionFactory TransactionFactory { get; set; }

        [DebuggerStepThrough]
        public TransactionallyScopedAttribute()
        {
            // Unless set otherwise, each call asks the factory for a RequiresNew transaction.
            TransactionType = TransactionType.RequiresNew;
        }

        [DebuggerStepThrough]
        public override void OnInvoke(MethodInterceptionArgs args)
        {
            Logger.Trace(x => x.Message("Creating transaction scope using transaction factory for method [{0}]", args.Method.Name));

            // With no factory assigned, a new TransactionFactory is built on every invocation.
            ITransaction scope = TransactionFactory == null
                ? new TransactionFactory().GetTransaction(TransactionType)
                : TransactionFactory.GetTransaction(TransactionType);

            using (scope)
            {
                try
                {
                    Logger.Trace(x => x.Message("Invoking method [{0}]", args.Method.Name));
                    base.OnInvoke(args);
                    Logger.Trace(x => x.Message("Method call completed [{0}]", args.Method.Name));
                    // Complete sits inside the try, so if it throws, the catch block rolls back
                    // just as it does when the method itself throws.
                    scope.Complete();
                    Logger.Trace(x => x.Message("Transaction completed [{0}]", args.Method.Name));
                }
                catch (Exception ex)
                {
                    try
                    {
                        scope.RollBack();
                    }
                    catch (Exception tex)
                    {
                        Logger.Error(x => x.Message("An unexpected error occured when rolling back a transaction").Exception(tex));
                        // A rollback failure propagates in place of the method's exception, which
                        // is then neither logged nor rethrown.
                        throw;
                    }
                    // A FaultException is still rethrown below; it just isn't logged as an
                    // unexpected error.
                    if (!(ex is FaultException))
                    {
                        Logger.Error(x => x.Message("An unexpected error occured...").Exception(ex));
                    }
                    throw;
                }
                Logger.Trace(x => x.Message("Disposing of transaction for method [{0}]", args.Method.Name));
            }

            Logger.Trace(x => x.Message("Disposed of transaction for method [{0}]", args.Method.Name));
        }
    }
}
