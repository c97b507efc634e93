/*
 * Fault data contract that carries the validation error messages for a stock record; the list
 * starts empty when the fault is built in code.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Collections.Generic;
  using System.Runtime.Serialization;

  [DataContract]
  public class StockRecordValidationFault
  {
    public StockRecordValidationFault()
    {
      ValidationErrors = new List<string>();
    }

    [DataMember]
    public IList<string> ValidationErrors { get; set; }
  }
}
