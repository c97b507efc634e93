using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain.Exceptions.Resources;
using CYRETIX.Sequoia.Common.Domain.Validation.Service;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts
{
    [DataContract]
    public class MeasurePreferenceCorrelationNotFoundFault
    {
    }
}
