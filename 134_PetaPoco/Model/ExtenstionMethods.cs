/*
 * Turns a SerializableHouseConsignment into the interface-based CtcDeclarationHouseData, copying
 * its ids and number and building a fresh list of goods items.
 */
using System.Linq;

using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Ctc.PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ctc.PetaPoco.Model
{
    public static class ExtenstionMethods
    {
        /// <summary>
        /// Copies field by field and keeps item order, so two source items become a new two-item
        /// list in the same order. A null from, or a null HouseConsignmentItems, throws before
        /// anything is returned.
        /// </summary>
        internal static ICtcDeclarationHouseData ToDeclarationHouseData(this SerializableHouseConsignment from)
        {
            return new CtcDeclarationHouseData
                   {
                       ConsigneeAccountId = from.ConsigneeAccountId,
                       ConsignorAccountId = from.ConsignorAccountId,
                       HouseNumber = from.HouseNumber,
                       HouseConsignmentItems = from.HouseConsignmentItems.Select(x => (ICtcHouseConsignmentItemData)new CtcHouseConsignmentItemData
                                                                                                                    {
                                                                                                                        // Each item is cast to the interface so that Select
                                                                                                                        // yields ICtcHouseConsignmentItemData and ToList
                                                                                                                        // gives a list assignable to
                                                                                                                        // IList<ICtcHouseConsignmentItemData>; without the
                                                                                                                        // cast, a List<CtcHouseConsignmentItemData> would
                                                                                                                        // not convert.
                                                                                                                        ConsigneeId = x.ConsigneeId,
                                                                                                                        DeclarationGoodsItemNumber = x.DeclarationGoodsItemNumber
                                                                                                                    })
                                                .ToList()
                   };
        }
    }
}
