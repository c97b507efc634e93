/*
 * Declares an empty data contract whose type alone carries its meaning.
 */
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
    [DataContract]
    public class StockRecordPreventDeletingWhenStockItemsPresentFault
    {
    }
}
