/*
 * Builds the editable item grid of an NCTS declaration: ConfigureColumns defines six columns bound
 * to NctsDeclarationItem properties, and ConfigureGridSettings sets how the grid behaves. The
 * Unity container passed to the constructor is kept so the commodity code column can build its
 * repository handler from it. Lookup settings can be registered by column name through
 * AddLookupEditColumnSetting.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Ncts.GridBuilders.Repository;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using DevExpress.Data;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
   using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
   using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

   public class NctsDeclarationItemsGridBuilder : GridBuilderBase, ILookupEditColumnSettingsProvider
   {
      /// <summary>
      /// Keyed by column name and filled only through AddLookupEditColumnSetting.
      /// </summary>
      protected Dictionary<string, IGridLookupEditColumnSettings> LookupEditColumnSettings { get; private set; }
      protected IUnityContainer UnityContainer { get; private set; }
      
      public NctsDeclarationItemsGridBuilder(IUnityContainer unityContainer)
      {
         UnityContainer = unityContainer;
         // Created empty here so AddLookupEditColumnSetting can add to it straight after
         // construction.
         LookupEditColumnSettings = new Dictionary<string, IGridLookupEditColumnSettings>();
      }

      public void AddLookupEditColumnSetting(string name, IGridLookupEditColumnSettings lookupEditColumnSettings)
      {
         // Dictionary.Add throws if the name is null or already registered, so each name can be
         // added only once.
         LookupEditColumnSettings.Add(name, lookupEditColumnSettings);
      }

      protected override void ConfigureColumns()
      {
         EntityPropertyDescriptors.NctsDeclarationItemPropertyDescriptor propertyDescriptor = EntityPropertyDescriptors.NctsDeclarationItem;

         // Commodity code edits through NctsCommodityCodeRepositoryHandler built from the
         // container. Gross and net mass accept up to 11 whole digits and an optional 1 to 3
         // decimals, so 12345.678 passes and 1.2345 fails. Both are summed with "{0:N3}", so
         // 1234.5 shows as 1,234.500 in an English culture. Packages take 1 to 5 digits and sum
         // with no decimals. Its field name is a literal rather than a descriptor name, so it must
         // be kept in step with the bound property by hand.
         GridViewAdapter
            .AddColumn(Resources.DeclarationItemNumberColumnCaption, propertyDescriptor.ItemNumber.Name, 50)
            .DefaultPosition(0)
            .ReadOnly(true)
            .CreateColumn()

            .AddColumn(Resources.CommodityCodeColumnCaption, propertyDescriptor.CommodityCode.Name, 80)
            .DefaultPosition(10)
            .ReadOnly(false)
            .Repository(new NctsCommodityCodeRepositoryHandler(UnityContainer))
            .CreateColumn()

            .AddColumn(Resources.GoodsDescriptionColumnCaption, propertyDescriptor.GoodsDescription.Name, 325)
            .Mask(CYRETIXMaskType.RegEx, @"^.{1,280}$")
            .DefaultPosition(20)
            .ReadOnly(false)
            .CreateColumn()

            .AddColumn(Resources.GrossMassColumnCaption, propertyDescriptor.GrossMass.Name, 100)
            .DefaultPosition(30)
            .ReadOnly(false)
            .Mask(CYRETIXMaskType.RegEx, @"^[0-9]{1,11}(\.[0-9]{1,3})?$")
            .Summary(SummaryItemType.Sum, "{0:N3}")
            .CreateColumn()

            .AddColumn(Resources.NetMassColumnCaption, propertyDescriptor.NetMass.Name, 100)
            .DefaultPosition(35)
            .ReadOnly(false)
            .Mask(CYRETIXMaskType.RegEx, @"^[0-9]{1,11}(\.[0-9]{1,3})?$")
            .Summary(SummaryItemType.Sum, "{0:N3}")
            .CreateColumn()

            .AddColumn(Resources.TotalNumberOfPackagesColumnCaption, "TotalItemPackages", 120)
            .Mask(CYRETIXMaskType.RegEx, @"^[0-9]{1,5}$")
            .Summary(SummaryItemType.Sum, "{0:N0}")
            .DefaultPosition(40)
            .ReadOnly(false)
            .CreateColumn();
      }

      protected override void ConfigureGridSettings()
      {
         GridViewAdapter.AllowSort = false;
         GridViewAdapter.ShowBorder = true;
         GridViewAdapter.AllowColumnCustomisation = false;
         GridViewAdapter.AllowColumnFiltering = false;
         GridViewAdapter.ReadOnly = false;
         GridViewAdapter.AllowGroupBy = false;
         GridViewAdapter.AllowMultipleRowSelect = false;
         GridViewAdapter.AllowBestFitOptions = false;
         // With sorting off and new rows added from the down arrow, items stay in the order they
         // were entered.
         GridViewAdapter.AllowNewRowOnDownArrow = true;
      }
   }
}
