/*
 * Defines the editable two-column grid of AI statements for the import header, keyed by
 * AIStatement property names. The code column gets a repository handler built from the Unity
 * container with DeclarationLevelIndicatorEnum.ImportHeader. Its lookup-edit settings are read by
 * indexer under "AiStatementCode", so that key must be registered through
 * AddLookupEditColumnSetting before ConfigureColumns runs. The text column is limited by a
 * regular-expression mask. The item-level builder differs mainly in the level it passes, its
 * positions and its text width.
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
    public class ImportHeaderAiStatementGridBuilder : GridBuilderBase, ILookupEditColumnSettingsProvider
    {
        protected IUnityContainer UnityContainer { get; private set; }

        /// <summary>
        /// Filled through AddLookupEditColumnSetting and read once per ConfigureColumns call.
        /// </summary>
        protected Dictionary<string, IGridLookupEditColumnSettings> LookupEditColumnSettings { get; private set; }

        public ImportHeaderAiStatementGridBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
            LookupEditColumnSettings = new Dictionary<string, IGridLookupEditColumnSettings>();
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException when the same name is added twice.
        /// </summary>
        public void AddLookupEditColumnSetting(string name, IGridLookupEditColumnSettings lookupEditColumnSettings)
        {
            LookupEditColumnSettings.Add(name, lookupEditColumnSettings);
        }

        protected override void ConfigureColumns()
        {
            var item = EntityPropertyDescriptors.AIStatement;

            // The indexer throws KeyNotFoundException when "AiStatementCode" has not been added.
            // Positions 100 and 200 set this column before the text column.
            GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption, item.AIStatementCode.Name, 50)
                .DefaultPosition(100)
                .Repository(new AiStatementCodeRepositoryHandler(UnityContainer, DeclarationLevelIndicatorEnum.ImportHeader))
                .SetLookupEditColumnSettings(LookupEditColumnSettings["AiStatementCode"])
                .ReadOnly(false)
                .CreateColumn();

            // In this verbatim string, "" stands for one double quote inside the class. The mask
            // accepts 1 to 70 uppercase letters, digits, spaces or listed punctuation, with no
            // line breaks. "SEE ATTACHED" passes and "see attached" fails.
            GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption, item.Text.Name, 340)
                .DefaultPosition(200)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,70}$")
                .CreateColumn();
        }

        /// <summary>
        /// The same options as the other editable grids here: sorting, grouping, filtering,
        /// customisation, multi-select and best-fit are off, and AllowNewRowOnDownArrow is on.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowNewRowOnDownArrow = true;
        }
    }
}
