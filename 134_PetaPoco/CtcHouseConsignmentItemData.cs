/*
 * One goods item within a house consignment, with an optional goods item number and consignee.
 */
using System;

using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ctc.PetaPoco
{
    internal class CtcHouseConsignmentItemData : ICtcHouseConsignmentItemData
    {
        public int? DeclarationGoodsItemNumber { get; set; }

        public Guid? ConsigneeId { get; set; }
    }
}
