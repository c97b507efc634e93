// Written for the build: the aspects that 012's consolidation service methods are marked with and that no file held.
// PostSharp is not woven here (stubs/PostSharp): an aspect runs only when code hands it an args object.
using System;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.Common.AopPatterns
{
    /// <summary>Logs the entry, exit and unexpected exceptions of the service operation it marks.</summary>
    [Serializable]
    public class PerformanceTraceAttribute : MethodBoundaryLoggingAttribute
    {
    }

    /// <summary>Logs the entry, exit and unexpected exceptions of the service operation it marks.</summary>
    [Serializable]
    public class UserAndOperationTimedLoggingAttribute : MethodBoundaryLoggingAttribute
    {
    }

    /// <summary>Logs the entry, exit and unexpected exceptions of the method it marks.</summary>
    [Serializable]
    public class LogInvocationAttribute : MethodBoundaryLoggingAttribute
    {
    }

    /// <summary>Marks a service operation whose domain events are raised when it returns.</summary>
    [Serializable]
    public class EventRaiserAttribute : OnMethodBoundaryAspect
    {
    }

    /// <summary>Marks a service operation that runs as the Sequoia system user.</summary>
    [Serializable]
    public class RunAsSequoiaUserAttribute : OnMethodBoundaryAspect
    {
    }

    /// <summary>Marks a service operation whose caller must be authenticated for the operation named.</summary>
    [Serializable]
    public class CheckAuthenticationAspectAttribute : OnMethodBoundaryAspect
    {
        public CheckAuthenticationAspectAttribute(params string[] operation)
        {
            Operation = string.Join(".", operation);
        }

        public string Operation { get; private set; }
    }

    /// <summary>Marks a service operation whose caller must hold the permission named (area, action).</summary>
    [Serializable]
    public class CheckAuthorisationAspectAttribute : OnMethodBoundaryAspect
    {
        public CheckAuthorisationAspectAttribute(string area, string action)
        {
            Area = area;
            Action = action;
        }

        public string Area { get; private set; }

        public string Action { get; private set; }
    }

    /// <summary>Marks a service operation whose result is filtered to what the caller may see.</summary>
    [Serializable]
    public class FilterAspectAttribute : OnMethodBoundaryAspect
    {
    }

    /// <summary>Marks a service operation whose request is validated against the rule set named.</summary>
    [Serializable]
    public class ValidateAspectAttribute : OnMethodBoundaryAspect
    {
        public ValidateAspectAttribute(string ruleSet)
        {
            RuleSet = ruleSet;
        }

        public string RuleSet { get; private set; }
    }

    /// <summary>Marks an operation whose consolidation must be in a valid state.</summary>
    [Serializable]
    public class ConsolidationStateShouldBeValidAttribute : OnMethodBoundaryAspect
    {
    }

    /// <summary>Marks an operation whose consolidation must be user-manageable or awaiting finalisation.</summary>
    [Serializable]
    public class ConsolidationStateShouldBeUserManageableOrAwaitingFinalisationAttribute : OnMethodBoundaryAspect
    {
    }

    /// <summary>Marks an operation whose user must have write permission on consolidation messaging.</summary>
    [Serializable]
    public class UserShouldHaveWritePermissionOnConsolidationMessagingAttribute : OnMethodBoundaryAspect
    {
    }
}
