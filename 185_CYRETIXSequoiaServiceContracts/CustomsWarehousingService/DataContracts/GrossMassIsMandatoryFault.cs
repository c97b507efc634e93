/*
 * Data contract with no members, so its type alone conveys the condition.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Runtime.Serialization;

  [DataContract]
  public class GrossMassIsMandatoryFault
  {
  }
}
