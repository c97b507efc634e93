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

    /// <summary>Keeps the members it is put on out of the [Log] multicast (046's view objects).</summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = true)]
    public sealed class NotLoggedAttribute : PostSharp.Extensibility.MulticastAttribute
    {
    }

    /// <summary>Keeps the members it is put on out of the exception-logging multicast.</summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = true)]
    public sealed class NotLoggedExceptionsAttribute : PostSharp.Extensibility.MulticastAttribute
    {
    }

    /// <summary>How a <see cref="DiagnosticsMarkupAttribute"/> marks its member in the log.</summary>
    public enum MarkKind
    {
        Default,
        Caret,
        Started
    }

    /// <summary>Marks a member for the diagnostics log.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = true)]
    public sealed class DiagnosticsMarkupAttribute : Attribute
    {
        public DiagnosticsMarkupAttribute(MarkKind kind = MarkKind.Default)
        {
            Kind = kind;
        }

        public MarkKind Kind { get; }
    }
}
