/*
 * One house consignment of a declaration or template: its sequence number, party account ids and
 * goods item numbers.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.CtcService;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CtcService.Model
{
    internal class CtcDeclarationHouseData : ICtcDeclarationHouseData
    {
        #region ICtcDeclarationHouseData Members

        /// <summary>
        /// Stays 0 when the source has no sequence number. HouseConsignmentItems stays null when
        /// the source has no items.
        /// </summary>
        public int HouseNumber { get; set; }

        public Guid? ConsignorAccountId { get; set; }

        public Guid? ConsigneeAccountId { get; set; }

        public IList<ICtcHouseConsignmentItemData> HouseConsignmentItems { get; set; }

        #endregion
    }
}
