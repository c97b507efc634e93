/*
 * One item inside a house consignment: an optional goods item number and an optional consignee id.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface ICtcHouseConsignmentItemData
    {
        int? DeclarationGoodsItemNumber { get; set; }

        Guid? ConsigneeId { get; set; }
    }
}
