/*
 * Empty reply to a warehouse authorisation update; nothing is returned in it.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts
{
  [DataContract]
  [ProtoContract]
  public class UpdateWarehouseAuthorisationResponse
  {
  }
}
