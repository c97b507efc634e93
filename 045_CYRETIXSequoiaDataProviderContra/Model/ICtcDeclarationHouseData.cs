/*
 * Describes one house consignment: an integer HouseNumber, optional consignor and consignee
 * account ids, and the list of its items.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface ICtcDeclarationHouseData
    {
        int HouseNumber { get; set; }

        Guid? ConsignorAccountId { get; set; }

        Guid? ConsigneeAccountId { get; set; }

        IList<ICtcHouseConsignmentItemData> HouseConsignmentItems { get; set; }
    }
}
