/*
 * Copies the goods description into a DescriptionOfGoodsSegment after deleting apostrophes,
 * slashes and colons.
 */
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fhl;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfhl
{
    public class FhlDogPopulator
    {
        internal void PopulateMessage(DescriptionOfGoodsSegment segment, IFhlHouseWaybillDetails fhlHouseWaybillDetails)
        {
            // Null details leave the segment untouched.
            if (fhlHouseWaybillDetails != null)
            {
                segment.DescriptionOfGoods = RemoveInvalidCharacters(fhlHouseWaybillDetails.GoodsDescriptionData);
            }
        }

        /// <summary>
        /// Deletes characters rather than replacing them, so "A/B: O'K" becomes "AB OK". A null
        /// input gives an empty string, because StringBuilder treats a null string as empty.
        /// </summary>
        private string RemoveInvalidCharacters(string natureAndQuantityOfGoods)
        {
            return new StringBuilder(natureAndQuantityOfGoods).
                Replace("'", string.Empty).
                Replace("/",string.Empty).
                Replace(":", string.Empty).ToString();
        }
    }
}
