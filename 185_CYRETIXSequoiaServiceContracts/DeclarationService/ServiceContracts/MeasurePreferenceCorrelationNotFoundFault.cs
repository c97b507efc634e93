/*
 * Empty fault type marked for the data-contract serializer only.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts
{
    [DataContract]
    public class MeasurePreferenceCorrelationNotFoundFault
    {
    }
}
