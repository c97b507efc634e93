// Written for the build: the logging aspects that 037's job costing service methods are marked with and that no file held,
// the same aspect as MethodBoundaryLoggingAttribute under the names its callers use. PostSharp is not woven here
// (stubs/PostSharp): an aspect runs only when code hands it an args object.
using System;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;

namespace CYRETIX.Sequoia.Common.AopPatterns
{
    /// <summary>Logs the entry, exit and unexpected exceptions of the method it marks
    /// (<c>AttributeExclude = true</c> keeps a method out of a type-wide one).</summary>
    [Serializable]
    public class LogAttribute : MethodBoundaryLoggingAttribute
    {
    }
}

namespace CYRETIX.Sequoia.Common.AopPatterns.Logging
{
    /// <summary>Logs the entry, exit and unexpected exceptions of the service operation it marks.</summary>
    [Serializable]
    public class LoggingServiceAttribute : MethodBoundaryLoggingAttribute
    {
    }
}
