/*
 * One house consignment: its number, consignor, consignee and goods items.
 */
using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ctc.PetaPoco
{
    internal class CtcDeclarationHouseData : ICtcDeclarationHouseData
    {
        public int HouseNumber { get; set; }

        public Guid? ConsignorAccountId { get; set; }

        public Guid? ConsigneeAccountId { get; set; }

        /// <summary>
        /// Starts empty, so items can be added without a null check unless null is assigned.
        /// </summary>
        public IList<ICtcHouseConsignmentItemData> HouseConsignmentItems { get; set; } = new List<ICtcHouseConsignmentItemData>();
    }
}
