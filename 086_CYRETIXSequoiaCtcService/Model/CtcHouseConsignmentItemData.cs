/*
 * One goods item of a house consignment. The mapping fills DeclarationGoodsItemNumber but not
 * ConsigneeId.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CtcService.Model
{
    internal class CtcHouseConsignmentItemData : ICtcHouseConsignmentItemData
    {
        #region ICtcHouseConsignmentItemData Members

        public int? DeclarationGoodsItemNumber { get; set; }

        public Guid? ConsigneeId { get; set; }

        #endregion
    }
}
