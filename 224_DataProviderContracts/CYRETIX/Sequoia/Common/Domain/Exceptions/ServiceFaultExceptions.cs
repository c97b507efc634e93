using System;

namespace CYRETIX.Sequoia.Common.Domain.Exceptions
{
    // written for the build: the two failures that the ICS declaration service's linking calls (entity linking, job and
    // consolidation services) tell apart; the service rethrows both, and logs the business one as a warning first

    /// <summary>A technical failure of a Sequoia service call.</summary>
    [Serializable]
    public class TechnicalServiceFaultException : Exception
    {
        public TechnicalServiceFaultException(string message, Exception innerException = null) : base(message, innerException)
        {
        }
    }

    /// <summary>A business rule that a Sequoia service call failed.</summary>
    [Serializable]
    public class BusinessLogicFaultException : Exception
    {
        public BusinessLogicFaultException(string message, Exception innerException = null) : base(message, innerException)
        {
        }
    }
}
