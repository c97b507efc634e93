/*
 * Builds an editable two-column grid of item-level AI statements: a code picked from a lookup, and
 * free text. The code column's repository is AiStatementCodeRepositoryHandler, which is given the
 * constructor's Unity container and the ExportItem declaration level. Its lookup settings are the
 * "AiStatementCode" entry added through AddLookupEditColumnSetting, which must exist when
 * ConfigureColumns runs. ConfigureGridSettings also switches off sorting and allows new rows on
 * the down arrow.
 */
#region

using System.Collections.Generic;

using EntityPropertyDescriptors = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;

using Microsoft.Practices.Unity;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class ExportItemAiStatementGridBuilder : GridBuilderBase, ILookupEditColumnSettingsProvider
    {
        protected IUnityContainer UnityContainer { get; private set; }
        /// <summary>
        /// This property is protected here, but public on the other builders in this folder.
        /// Outside code can only fill it through AddLookupEditColumnSetting.
        /// </summary>
        protected Dictionary<string, IGridLookupEditColumnSettings> LookupEditColumnSettings { get; private set; }

        public ExportItemAiStatementGridBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
            LookupEditColumnSettings = new Dictionary<string, IGridLookupEditColumnSettings>();
        }

        /// <summary>
        /// A second call with the same name throws ArgumentException from Dictionary.Add.
        /// </summary>
        public void AddLookupEditColumnSetting(string name, IGridLookupEditColumnSettings lookupEditColumnSettings)
        {
            LookupEditColumnSettings.Add(name, lookupEditColumnSettings);
        }

        protected override void ConfigureColumns()
        {
            AIStatementPropertyDescriptor aiStatementPropertyDescriptor = EntityPropertyDescriptors.AIStatement;

                GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption, aiStatementPropertyDescriptor.AIStatementCode.Name, 50)
                      .DefaultPosition(0)
                      .ReadOnly(false)
                      .Repository(new AiStatementCodeRepositoryHandler(UnityContainer, DeclarationLevelIndicatorEnum.ExportItem))
                      .SetLookupEditColumnSettings(LookupEditColumnSettings["AiStatementCode"])
                      .CreateColumn();

                // Text has no Mask, so the 70-character uppercase pattern used on the C21 AI
                // statement grid does not apply to item-level statements.
                GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption, aiStatementPropertyDescriptor.Text.Name, 325)
                      .DefaultPosition(10)
                      .ReadOnly(false)
                      .CreateColumn();
        }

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
