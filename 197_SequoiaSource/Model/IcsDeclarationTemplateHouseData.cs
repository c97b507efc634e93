/*
 * Public data carrier for one house entry in a declaration template, keyed by house number with
 * optional buyer and seller ids.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ics.PetaPoco.Model
{
    public class IcsDeclarationTemplateHouseData : IIcsDeclarationTemplateHouseData
    {
        /// <summary>
        /// A plain int with no range check; it defaults to zero.
        /// </summary>
        public int HouseNumber { get; set; }
        public Guid? BuyerId { get; set; }
        public Guid? SellerId { get; set; }
    }
}
