// Written for the build: the aspects that service methods are marked with and that no file held
// (052's transportation service; LogAspect also 012, 142, 240). PostSharp is not woven here
// (stubs/PostSharp): an aspect runs only when code hands it an args object.
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Transactions;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.Common.AopPatterns
{
    /// <summary>Logs the entry, exit and unexpected exceptions of the method it marks.</summary>
    [Serializable]
    public class LogAspectAttribute : MethodBoundaryLoggingAttribute
    {
    }
}

namespace CYRETIX.Sequoia.Common.AopPatterns.Attributes.Logging
{
    /// <summary>Logs the entry, exit and unexpected exceptions of the method it marks.</summary>
    [Serializable]
    public class LogHandlerAttribute : MethodBoundaryLoggingAttribute
    {
    }
}

namespace CYRETIX.Sequoia.Common.AopPatterns.Attributes.TransactionScope
{
    /// <summary>Names the attribute that sets the transaction scope of the method it marks
    /// (e.g. WCF's OperationBehaviorAttribute), so that no aspect opens a scope of its own.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
    public class AspectScopeAttribute : Attribute
    {
        public AspectScopeAttribute(Type scopeAttributeType)
        {
            ScopeAttributeType = scopeAttributeType;
        }

        public Type ScopeAttributeType { get; private set; }
    }
}

namespace CYRETIX.Sequoia.Common.AopPatterns.Transaction
{
    /// <summary>Runs the method in a transaction of its own: committed when the method returns, rolled back when it
    /// throws. An exception of a supported type is the method's own answer and goes back to the caller as it is;
    /// any other is logged as unexpected first.</summary>
    [Serializable]
    public sealed class TransactAttribute : MethodInterceptionAspect
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(TransactAttribute));

        public TransactAttribute(Type[] supportedExceptions = null)
        {
            SupportedExceptions = supportedExceptions ?? new Type[0];
        }

        public Type[] SupportedExceptions { get; private set; }

        public override void OnInvoke(MethodInterceptionArgs args)
        {
            using (ITransaction transaction = new TransactionFactory().GetTransaction(TransactionType.RequiresNew))
            {
                try
                {
                    base.OnInvoke(args);
                    transaction.Complete();
                }
                catch (Exception ex)
                {
                    transaction.RollBack();
                    if (!SupportedExceptions.Any(type => type.IsInstanceOfType(ex)))
                    {
                        Logger.Error(x => x.Message("Unexpected exception in [{0}]", args.Method == null ? null : args.Method.Name).Exception(ex));
                    }
                    throw;
                }
            }
        }
    }

    /// <summary>Keeps the method out of its caller's ambient transaction: it runs with none, so that a transaction
    /// it opens is its own and its failure cannot doom the caller's.</summary>
    [Serializable]
    public sealed class PreventTransactionEntrapmentAttribute : MethodInterceptionAspect
    {
        public override void OnInvoke(MethodInterceptionArgs args)
        {
            using (ITransaction suppressed = new TransactionFactory().GetTransaction(TransactionType.None))
            {
                base.OnInvoke(args);
                suppressed.Complete();
            }
        }
    }
}
