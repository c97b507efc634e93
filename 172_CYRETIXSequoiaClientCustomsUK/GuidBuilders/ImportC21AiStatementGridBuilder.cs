/*
 * Builds an editable grid of C21 AI statement rows with level, statement-code and free-text
 * columns, each bound through a member name taken from a C21AIStatement lambda. The Unity
 * container given to the constructor is handed to the code column's repository handler.
 * Lookup-edit settings registered through AddLookupEditColumnSetting are read by key when the
 * columns are configured. That order matters: the "AiStatementCode" entry must be added before
 * ConfigureColumns runs, because the dictionary indexer throws KeyNotFoundException for an absent
 * key.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class ImportC21AiStatementGridBuilder : GridBuilderBase, ILookupEditColumnSettingsProvider
    {
        protected IUnityContainer UnityContainer { get; private set; }
        public System.Collections.Generic.Dictionary<string, IGridLookupEditColumnSettings> LookupEditColumnSettings { get; private set; }

        public ImportC21AiStatementGridBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
            LookupEditColumnSettings = new System.Collections.Generic.Dictionary<string, IGridLookupEditColumnSettings>();
        }

        public void AddLookupEditColumnSetting(string name, IGridLookupEditColumnSettings lookupEditColumnSettings)
        {
            // Dictionary.Add throws ArgumentException if the same name is registered twice and
            // ArgumentNullException for a null name, so each setting can be added only once per
            // builder.
            LookupEditColumnSettings.Add(name, lookupEditColumnSettings);
        }

        protected override void ConfigureColumns()
        {
            String levelColumnName = Resources.C21LevelColumnCaption;
            // Level accepts exactly one character, H or I. A lower-case h or a second character
            // fails the mask.
            GridViewAdapter.AddColumn(levelColumnName, CYRETIX.Common.Utilities.GetMemberName<C21AIStatement>(c21AiStatement => c21AiStatement.Level), 50).DefaultPosition(10).Mask(CYRETIXMaskType.RegularExpression, @"^[H-I]{1}$").ReadOnly(false).CreateColumn();

            String aiStatementCodeName = Resources.AiStatementCodeColumnCaption;
            GridViewAdapter.AddColumn(aiStatementCodeName, CYRETIX.Common.Utilities.GetMemberName<C21AIStatement>(c21AiStatement => c21AiStatement.AIStatementCode), 50).DefaultPosition(100).Repository(new C21AiStatementCodeRepositoryHandler(UnityContainer, true)).SetLookupEditColumnSettings(LookupEditColumnSettings["AiStatementCode"]).ReadOnly(false).CreateColumn();

            String aiStatementTextName = Resources.AiStatementTextColumnCaption;
            // Statement text takes 1 to 70 characters from upper-case letters, digits, spaces or
            // the listed punctuation, so lower-case text is rejected.
            GridViewAdapter.AddColumn(aiStatementTextName, CYRETIX.Common.Utilities.GetMemberName<C21AIStatement>(c21AiStatement => c21AiStatement.Text), 350).DefaultPosition(200).ReadOnly(false).Mask(CYRETIXMaskType.RegularExpression, @"^[A-Z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,70}$").CreateColumn();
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
