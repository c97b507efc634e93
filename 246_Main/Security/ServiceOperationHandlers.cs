// Written for the build: the aspects that 095's Quanebex service marks its operations with and that no file
// held. PostSharp is not woven here (stubs/PostSharp): an aspect runs only when code hands it an args object.
using System;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;

namespace CYRETIX.Sequoia.Common.AopPatterns.Security
{
    /// <summary>Logs an unexpected exception of the service operation it marks.</summary>
    [Serializable]
    public class ExceptionLoggingHandlerAttribute : MethodBoundaryLoggingAttribute
    {
    }

    /// <summary>Marks a service operation that runs only for a caller whose credentials the operation context holds.</summary>
    [Serializable]
    public class EnsureCredentialsHandlerAttribute : MethodBoundaryLoggingAttribute
    {
    }

    /// <summary>Marks a service operation whose exceptions are mapped to faults at the service boundary.</summary>
    [Serializable]
    public class FaultMappingAvoidScalingHandlerAttribute : MethodBoundaryLoggingAttribute
    {
    }
}
