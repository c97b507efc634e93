// Aspects that the entity linking service's files put on its operations. PostSharp is a plain stand-in here
// (stubs/PostSharp): nothing is woven, so these mark the methods only; the transaction each operation needs comes from
// WCF's OperationBehavior(TransactionScopeRequired = true) beside them.
using System;
using System.Transactions;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.Service.Interceptors
{
    /// <summary>Runs the operation inside a transaction scope of the given isolation level.</summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class TransactionScopeAspectAttribute : OnMethodBoundaryAspect
    {
        public TransactionScopeAspectAttribute(IsolationLevel isolationLevel)
        {
            IsolationLevel = isolationLevel;
        }

        public IsolationLevel IsolationLevel { get; private set; }
    }
}

namespace CYRETIX.Sequoia.Common.Logging.Aspects
{
    /// <summary>What a log aspect writes.</summary>
    [Flags]
    public enum AopLogTargets
    {
        EnterExit = 1
    }

    /// <summary>Logs the method's entry and exit.</summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class LogAspectAttribute : OnMethodBoundaryAspect
    {
        public LogAspectAttribute(AopLogTargets targets)
        {
            Targets = targets;
        }

        public AopLogTargets Targets { get; private set; }
    }
}

namespace CYRETIX.Sequoia.Common.Domain.Aspects.AuthorisationInterception
{
    /// <summary>The service whose operation is authorised.</summary>
    public enum InterceptedClient
    {
        EntityLinkingService
    }

    /// <summary>The client applications allowed to call the operation.</summary>
    public enum InterceptedClientApplicationType
    {
        Crosschex,
        CrosschexClient,
        BorderOperations
    }

    /// <summary>Checks that the caller is one of the allowed client applications of the service.</summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class AuthorisationInterceptionAttribute : OnMethodBoundaryAspect
    {
        public AuthorisationInterceptionAttribute(InterceptedClient client, params InterceptedClientApplicationType[] applicationTypes)
        {
            Client = client;
            ApplicationTypes = applicationTypes;
        }

        public InterceptedClient Client { get; private set; }

        public InterceptedClientApplicationType[] ApplicationTypes { get; private set; }
    }
}

namespace CYRETIX.Sequoia.Server.Client.Subscription.DeclarationAggregator
{
    /// <summary>Marks an operation that the declaration aggregator's subscription client calls.</summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class DeclarationAggregatorClientMethodAttribute : OnMethodBoundaryAspect
    {
    }
}

namespace CYRETIX.Sequoia.Common.Security.Aop.Enums
{
    /// <summary>The kind of access a service request makes (what its caller must be allowed to do).</summary>
    public enum ApiOperation
    {
        Read,
        Update
    }
}
