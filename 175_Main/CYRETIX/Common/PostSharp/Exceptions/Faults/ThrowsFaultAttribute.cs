using System;

namespace CYRETIX.Common.PostSharp.Exceptions.Faults
{
    /// <summary>
    /// Names a fault that a service operation may throw (one attribute per fault type).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ThrowsFaultAttribute : Attribute
    {
        public ThrowsFaultAttribute(Type faultType)
        {
            FaultType = faultType;
        }

        /// <summary>The type of the fault.</summary>
        public Type FaultType { get; private set; }
    }
}
