/*
 * Defines an editable three-column grid for C21 AI statements: a one-letter level, a statement
 * code picked through a lookup repository, and free text. The Unity container given to the
 * constructor goes to the code repository handler. Callers fill the lookup settings through
 * AddLookupEditColumnSetting. ConfigureColumns reads the "AiStatementCode" entry, so that key must
 * already be present when it runs, or the dictionary indexer throws KeyNotFoundException.
 * ConfigureGridSettings turns off grouping, filtering, customisation, multi-select and best fit,
 * and leaves cells editable.
 */
#region

using System.Collections.Generic;

using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class ExportC21AiStatementGridBuilder : GridBuilderBase, ILookupEditColumnSettingsProvider
    {
        protected IUnityContainer UnityContainer { get; private set; }
        public Dictionary<string, IGridLookupEditColumnSettings> LookupEditColumnSettings { get; private set; }

        public ExportC21AiStatementGridBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
            LookupEditColumnSettings = new Dictionary<string, IGridLookupEditColumnSettings>();
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if the same name is added twice. Keys are
        /// matched case-sensitively, so only exactly "AiStatementCode" is found by
        /// ConfigureColumns.
        /// </summary>
        public void AddLookupEditColumnSetting(string name, IGridLookupEditColumnSettings lookupEditColumnSettings)
        {
            LookupEditColumnSettings.Add(name, lookupEditColumnSettings);
        }

        protected override void ConfigureColumns()
        {
            // The level pattern accepts exactly one uppercase H or I: "H" passes, while "h", "J"
            // or "HI" fail.
            GridViewAdapter.AddColumn(
                Resources.C21LevelColumnCaption,
                Utilities.GetMemberName<C21AIStatement>(c21AiStatement => c21AiStatement.Level),
                50)
                  .DefaultPosition(10)
                  .Mask(Infrastructure.DevForce.Enums.CYRETIXMaskType.String, @"^[H-I]{1}$")
                  .ReadOnly(false)
                  .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AiStatementCodeColumnCaption,
                Utilities.GetMemberName<C21AIStatement>(c21AiStatement => c21AiStatement.AIStatementCode),
                50)
                  .DefaultPosition(100)
                  .Repository(new C21AiStatementCodeRepositoryHandler(UnityContainer, false))
                  .SetLookupEditColumnSettings(LookupEditColumnSettings["AiStatementCode"])
                  .ReadOnly(false)
                  .CreateColumn();

            // The text pattern accepts 1 to 70 characters drawn from uppercase letters, digits,
            // space and the listed punctuation. The doubled quote in the verbatim string is one
            // literal double quote. "GOODS OK" passes, and "goods" fails because it is lowercase.
            GridViewAdapter.AddColumn(
                Resources.AiStatementTextColumnCaption,
                Utilities.GetMemberName<C21AIStatement>(c21AiStatement => c21AiStatement.Text),
                350)
                  .DefaultPosition(200)
                  .Mask(Infrastructure.DevForce.Enums.CYRETIXMaskType.String, @"^[A-Z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,70}$")
                  .ReadOnly(false)
                  .CreateColumn();

        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowBestFitOptions = false;
        }
    }
}
