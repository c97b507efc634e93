/*
 * Plain data holder for one house within an ICS declaration: its number, optional buyer and seller
 * ids, and the list of its item records.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ics.PetaPoco.Model
{
    public class IcsDeclarationHouseData : IIcsDeclarationHouseData
    {
        public int HouseNumber { get; set; }
        public Guid? BuyerId { get; set; }
        public Guid? SellerId { get; set; }
        public IList<IIcsDeclarationHouseItemData> HouseItems { get; set; }
    }
}
