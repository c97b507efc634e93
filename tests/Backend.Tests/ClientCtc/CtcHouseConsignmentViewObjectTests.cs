using System.Linq;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.Declaration;
using Xunit;

namespace Backend.Tests.ClientCtc
{
    public class CtcHouseConsignmentViewObjectTests
    {
        // The house's potential guarantee amount is the sum over its items (the guarantee manager totals these); deleting an
        // item in the editor must take its amount out of the house total
        [Fact]
        public void RemovingAnItemTakesItsPotentialGuaranteeAmountOutOfTheHouseTotal()
        {
            var house = new CtcHouseConsignment();
            house.Items.Add(new CtcHouseConsignmentItem { DeclarationGoodsItemNumber = 1, PotentialGuaranteeAmount = 100m });
            house.Items.Add(new CtcHouseConsignmentItem { DeclarationGoodsItemNumber = 2, PotentialGuaranteeAmount = 50m });
            var viewObject = new CtcHouseConsignmentViewObject(house);
            Assert.Equal(150m, viewObject.PotentialGuaranteeAmount);

            viewObject.RemoveItem(viewObject.Items.Single(x => x.PotentialGuaranteeAmount == 50m));

            Assert.Equal(100m, viewObject.PotentialGuaranteeAmount);
            Assert.Single(house.Items);
            Assert.Equal(1, viewObject.HouseItemsCount);
        }
    }
}
