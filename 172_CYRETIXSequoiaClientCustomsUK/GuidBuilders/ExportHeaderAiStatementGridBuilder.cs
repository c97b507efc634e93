/*
 * Builds the editable grid of additional-information statements at export-header level, with a
 * statement-code column picked through a lookup and a free-text column. The code handler is built
 * with DeclarationLevelIndicatorEnum.ExportHeader. Its lookup settings must already be registered
 * under "AiStatementCode" when ConfigureColumns runs.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using Microsoft.Practices.Unity;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class ExportHeaderAiStatementGridBuilder : GridBuilderBase, ILookupEditColumnSettingsProvider
    {
        protected IUnityContainer UnityContainer { get; private set; }
        protected Dictionary<string, IGridLookupEditColumnSettings> LookupEditColumnSettings { get; private set; }

        public ExportHeaderAiStatementGridBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
            LookupEditColumnSettings = new Dictionary<string, IGridLookupEditColumnSettings>();
        }


        /// <summary>
        /// Dictionary.Add rejects a duplicate or null name with an exception, so each setting is
        /// registered once.
        /// </summary>
        public void AddLookupEditColumnSetting(string name, IGridLookupEditColumnSettings lookupEditColumnSettings)
        {
            LookupEditColumnSettings.Add(name, lookupEditColumnSettings);
        }

        protected override void ConfigureColumns()
        {
            EntityPropertyDescriptors.AIStatementPropertyDescriptor aiStatementDescriptor = EntityPropertyDescriptors.AIStatement;

            // add colums

            GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption, aiStatementDescriptor.AIStatementCode.Name, (int)ColumnSize.width_50).DefaultPosition(100).Repository(new AiStatementCodeRepositoryHandler(UnityContainer, DeclarationLevelIndicatorEnum.ExportHeader)).SetLookupEditColumnSettings(LookupEditColumnSettings["AiStatementCode"]).ReadOnly(false).CreateColumn();
            // The text column has no mask, unlike the document grid's text columns, so this grid
            // enforces no rule on its characters or length.
            GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption, aiStatementDescriptor.Text.Name, (int)ColumnSize.width_340).DefaultPosition(200).ReadOnly(false).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            //gridview settings
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowBestFitOptions = false;
            // With sorting, filtering and grouping all off, pressing down arrow is how the user
            // adds another statement row.
            GridViewAdapter.AllowNewRowOnDownArrow = true;
        }
    }
}
