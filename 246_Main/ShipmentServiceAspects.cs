// Written for the build: the aspects that 193's shipment service marks its methods with and that no file
// held. PostSharp is not woven here (stubs/PostSharp): an aspect runs only when code hands it an args object.
using System;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;

namespace CYRETIX.Sequoia.Common.AopPatterns
{
    /// <summary>Logs the entry, exit and unexpected exceptions of the service contract method it marks.</summary>
    [Serializable]
    public class TraceContractMethodAttribute : MethodBoundaryLoggingAttribute
    {
    }

    /// <summary>Logs an unexpected exception of the command method it marks at the command's boundary.</summary>
    [Serializable]
    public class CommandBoundaryErrorHandlerAttribute : MethodBoundaryLoggingAttribute
    {
    }
}
