using System;

namespace CYRETIX.Sequoia.Common.Domain.Exceptions
{
    /// <summary>Thrown when the tool tip of an enum value cannot be resolved.</summary>
    [Serializable]
    public class CannotResolveEnumToolTipException : Exception
    {
        public CannotResolveEnumToolTipException(string message) : base(message)
        {
        }
    }

    /// <summary>Thrown when no provider can be resolved for a request.</summary>
    [Serializable]
    public class CannotResolveProviderException : Exception
    {
        public CannotResolveProviderException(string message) : base(message)
        {
        }
    }
}
