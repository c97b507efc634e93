/*
 * Concrete house consignment and goods item classes with no interfaces, which
 * ExtenstionMethods.ToDeclarationHouseData converts into CtcDeclarationHouseData.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProviders.Ctc.PetaPoco
{
    internal class SerializableHouseConsignment
    {
        public int HouseNumber { get; set; }

        public Guid? ConsignorAccountId { get; set; }

        public Guid? ConsigneeAccountId { get; set; }

        /// <summary>
        /// Starts as an empty list, so converting a new instance yields an empty items list instead
        /// of failing.
        /// </summary>
        public IList<SerializableCtcHouseConsignmentItemData> HouseConsignmentItems { get; set; } = new List<SerializableCtcHouseConsignmentItemData>();
    }

    internal class SerializableCtcHouseConsignmentItemData
    {
        public int? DeclarationGoodsItemNumber { get; set; }

        public Guid? ConsigneeId { get; set; }
    }
}
