/*
 * Defines the editable two-column grid of AI statements for import items, keyed by AIStatement
 * property names. The code column gets a repository handler built from the Unity container with
 * DeclarationLevelIndicatorEnum.ImportItem. Its lookup-edit settings are read under
 * "AiStatementCode", so that key must be added through AddLookupEditColumnSetting before
 * ConfigureColumns runs. The text column uses the same 70-character mask as the header-level grid,
 * but this grid uses positions 0 and 10 and a text width of 325 rather than 340.
 */
using System.Collections.Generic;
using EntityPropertyDescriptors = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class ImportItemAiStatementGridBuilder : GridBuilderBase, ILookupEditColumnSettingsProvider
    {
        protected IUnityContainer UnityContainer { get; private set; }

        /// <summary>
        /// Holds lookup-edit settings by name, filled by AddLookupEditColumnSetting and read in
        /// ConfigureColumns.
        /// </summary>
        protected Dictionary<string, IGridLookupEditColumnSettings> LookupEditColumnSettings { get; private set; }

        public ImportItemAiStatementGridBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
            LookupEditColumnSettings = new Dictionary<string, IGridLookupEditColumnSettings>();
        }

        /// <summary>
        /// A second Add with the same name throws ArgumentException.
        /// </summary>
        public void AddLookupEditColumnSetting(string name, IGridLookupEditColumnSettings lookupEditColumnSettings)
        {
            LookupEditColumnSettings.Add(name, lookupEditColumnSettings);
        }

        protected override void ConfigureColumns()
        {
            var header = EntityPropertyDescriptors.AIStatement;

            // Passing ImportItem rather than ImportHeader is what separates this code column from
            // the header-level one. The indexer throws KeyNotFoundException if "AiStatementCode"
            // is missing.
            GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption, header.AIStatementCode.Name, 50)
                .DefaultPosition(0)
                .ReadOnly(false)
                .Repository(new AiStatementCodeRepositoryHandler(UnityContainer, DeclarationLevelIndicatorEnum.ImportItem))
                .SetLookupEditColumnSettings(LookupEditColumnSettings["AiStatementCode"])
                .CreateColumn();

            // The mask allows 1 to 70 characters drawn only from uppercase letters, digits, space
            // and the listed punctuation. "REF 12/B" passes, while an empty cell or any lowercase
            // letter fails.
            GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption, header.Text.Name, 325)
                .DefaultPosition(10)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,70}$")
                .CreateColumn();
        }

        /// <summary>
        /// Cells stay editable. Sorting, multi-select, best-fit, grouping, filtering and column
        /// customisation are off, and AllowNewRowOnDownArrow is on.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowNewRowOnDownArrow = true;
        }
    }
}
