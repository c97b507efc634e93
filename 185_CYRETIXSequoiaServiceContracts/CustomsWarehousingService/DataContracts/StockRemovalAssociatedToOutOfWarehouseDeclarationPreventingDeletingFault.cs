/*
 * Fault data contract that carries the Guid of a stock removal whose deletion is blocked by an
 * out-of-warehouse declaration.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
#region Using Directives

using System;
using System.Runtime.Serialization;

#endregion

[DataContract]
public class StockRemovalAssociatedToOutOfWarehouseDeclarationPreventingDeletingFault
{
  #region Public Properties

  [DataMember]
  public Guid StockRemovalId { get; set; }

  #endregion
}
}
