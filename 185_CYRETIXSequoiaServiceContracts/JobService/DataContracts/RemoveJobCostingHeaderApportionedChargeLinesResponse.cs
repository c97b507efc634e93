/*
 * Empty response for removing apportioned charge lines; it carries no fields.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [DataContract,ProtoContract]
    public class RemoveJobCostingHeaderApportionedChargeLinesResponse
    {
    }
}
