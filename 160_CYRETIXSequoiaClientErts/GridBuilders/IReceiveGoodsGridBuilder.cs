using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    /// <summary>
    /// Public interface for the Goods Receipt Grid builder
    /// </summary>
    public interface IReceiveGoodsGridBuilder: IGridBuilder
    {
        /// <summary>
        /// Sets the warehouse location query.
        /// </summary>
        /// <value>The warehouse location query.</value>
        RdbQuery WarehouseLocationQuery { set; }

        /// <summary>
        /// Sets the erts badge.
        /// </summary>
        /// <value>The erts badge.</value>
        Badge ErtsBadge { set; }
    }
}
