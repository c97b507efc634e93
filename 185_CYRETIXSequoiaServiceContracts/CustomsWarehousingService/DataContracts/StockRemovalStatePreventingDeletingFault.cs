/*
 * Fault data contract that gives the Guid of a stock removal and the Guid of the removal state
 * that blocked its deletion.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
#region Using Directives

using System;
using System.Runtime.Serialization;

#endregion

[DataContract]
public class StockRemovalStatePreventingDeletingFault
{
  #region Public Properties

  [DataMember]
  public Guid StockRemovalId { get; set; }

  [DataMember]
  public Guid RemovalStateId { get; set; }

  #endregion
}
}
