/*
 * Empty response message; it has no members, so it carries no data.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
#region Using Directives

using System.Runtime.Serialization;

using ProtoBuf;

#endregion

[ProtoContract]
[DataContract]
public class DeleteRemovalResponse
{
}
}
