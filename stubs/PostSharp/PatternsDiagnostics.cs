// Stand-in for PostSharp Logging (PostSharp.Patterns.Diagnostics): the [Log] aspect; nothing is woven, so it only marks the method.
using System;
using PostSharp.Aspects;

namespace PostSharp.Patterns.Diagnostics
{
    /// <summary>Logs entry and exit of the methods it is put on (or, with AttributeExclude, keeps them out of a multicast).</summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true)]
    public sealed class LogAttribute : OnMethodBoundaryAspect
    {
    }
}
