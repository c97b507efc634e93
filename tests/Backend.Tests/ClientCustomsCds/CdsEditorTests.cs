using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Crm.ItemFavourites;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Crm;
using Xunit;

namespace Backend.Tests.ClientCustomsCds
{
    public class CdsEditorTests
    {
        // The user switches a saved export item favourite to import and accepts: the dialog only writes the edit back to
        // the favourite when the view object reports a change
        [Fact]
        public void SwitchingASavedExportFavouriteToImportIsAChange()
        {
            var favourite = new CdsDeclarationItemFavourite
            {
                IsImport = false,
                IsExport = true,
                CommodityCode = "8471300000",
                GoodsDescription = "Laptops",
                ProcedureCode = "1000",
                CommodityAdditionalCodes = new List<string>(),
                ProcedureAdditionalCodes = new List<string>()
            };
            var viewObject = new CdsDeclarationItemFavouriteViewObject(favourite);

            viewObject.IsImport = true;
            viewObject.IsExport = false;

            Assert.True(viewObject.HaveChangesBeenMade());
        }

        // The user clears the value build-up's apportionment look-up, and a declaration stored with a mode outside the
        // offered list still opens and keeps its stored mode until the user picks another
        [Fact]
        public void ApportionmentModeCanBeClearedAndAnUnknownStoredModeIsKept()
        {
            var modes = new List<FreightApportiomentMode>
            {
                new FreightApportiomentMode { DisplayValue = string.Empty },
                new FreightApportiomentMode { DisplayValue = "Value" },
                new FreightApportiomentMode { DisplayValue = "Gross Mass" }
            };

            var valueBuildUp = new CdsValueBuildUp { ApportionmentMode = "Value" };
            var viewObject = new CdsValueBuildUpViewObject(valueBuildUp);
            viewObject.SetupApportionmentModes(modes);
            Assert.Equal("Value", viewObject.SelectedApportionmentMode.DisplayValue);

            viewObject.SelectedApportionmentMode = null;

            Assert.Null(valueBuildUp.ApportionmentMode);

            var storedElsewhere = new CdsValueBuildUp { ApportionmentMode = "Weight" };
            var openedViewObject = new CdsValueBuildUpViewObject(storedElsewhere);

            openedViewObject.SetupApportionmentModes(modes);

            Assert.Null(openedViewObject.SelectedApportionmentMode);
            Assert.Equal("Weight", storedElsewhere.ApportionmentMode);
        }
    }
}
