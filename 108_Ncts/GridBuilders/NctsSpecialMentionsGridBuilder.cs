/*
 * Builds the editable special mentions grid of an NCTS declaration with four columns: a masked
 * code, masked free-text additional information, an export-from-EC column, and a country column
 * fed by CountryRepositoryHandler. The builder also implements ILookupEditColumnSettingsProvider.
 * It keeps a dictionary of lookup settings keyed by name, which callers fill through
 * AddLookupEditColumnSetting, and it holds the Unity container it was built with. Grid options
 * disable sorting, filtering, grouping, customisation, best-fit and multi-row selection while
 * allowing new rows on the down arrow.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
    /// <summary>
    /// Grid builder for special mentions within the NCTS declaration concept.
    /// </summary>
    public class NctsSpecialMentionsGridBuilder : GridBuilderBase, ILookupEditColumnSettingsProvider
    {
        /// <summary>
        /// Gets the lookup edit column settings.
        /// </summary>
        /// <value>The lookup edit column settings.</value>
        protected Dictionary<string, IGridLookupEditColumnSettings> LookupEditColumnSettings
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the <see cref="IUnityContainer"/>.
        /// </summary>
        /// <value>The <see cref="IUnityContainer"/>.</value>
        protected IUnityContainer UnityContainer
        {
            get;
            private set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NctsSpecialMentionsGridBuilder"/> class.
        /// </summary>
        /// <param name="unityContainer">The <see cref="IUnityContainer"/>.</param>
        public NctsSpecialMentionsGridBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
            // The dictionary starts empty and uses the default string comparer, so keys are
            // matched ordinally and case-sensitively.
            LookupEditColumnSettings = new Dictionary<string, IGridLookupEditColumnSettings>();
        }

        /// <summary>
        /// Adds the lookup edit column setting.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="lookupEditColumnSettings">The lookup edit column settings.</param>
        public void AddLookupEditColumnSetting(string name, IGridLookupEditColumnSettings lookupEditColumnSettings)
        {
            // Dictionary.Add throws ArgumentException if the name is already present and
            // ArgumentNullException for a null name, so each setting name can be registered only
            // once per builder.
            LookupEditColumnSettings.Add(name, lookupEditColumnSettings);
        }

        /// <summary>
        /// Configures the columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            SpecialMentionPropertyDescriptor specialMentionPropertyDescriptor = EntityPropertyDescriptors.SpecialMention;
            // The code allows 1 to 5 uppercase letters or digits, for example DG0 or 10600;
            // lowercase input fails.
            GridViewAdapter.AddColumn(Resources.SpecialMentionCodeColumnCaption, specialMentionPropertyDescriptor.SpecialMentionCode.Name, 50)
                .DefaultPosition(100)
                .ReadOnly(false)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{1,5}$")
                .CreateColumn();

            // Additional information takes any 1 to 70 characters, so only its length is checked.
            GridViewAdapter.AddColumn(Resources.SpecialMentionAdditionalInformationColumnCaption, specialMentionPropertyDescriptor.AdditionalInformation.Name, 225)
                .DefaultPosition(200)
                .Mask(CYRETIXMaskType.RegEx, "^.{1,70}$")                
                .ReadOnly(false)
                .CreateColumn();
       
            // IsExportFromEc gets neither a mask nor a repository, so its editor is left to the
            // adapter for that property.
            GridViewAdapter.AddColumn(Resources.SpecialMentionExportFromEcColumnCaption, specialMentionPropertyDescriptor.IsExportFromEc.Name, 85)
                .DefaultPosition(300)
                .ReadOnly(false)
                .CreateColumn();

            // The country is chosen through CountryRepositoryHandler from the shared
            // infrastructure repository namespace, not through an NCTS-specific handler.
            GridViewAdapter.AddColumn(Resources.SpecialMentionExportFromCountryColumnCaption, specialMentionPropertyDescriptor.Country.Name, 120)
                .DefaultPosition(400)
                .ReadOnly(false)
                .Repository(new CountryRepositoryHandler())
                .CreateColumn();
        }
        
        /// <summary>
        /// Configures the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Positions 100 to 400 order the four columns, and disabling column customisation
            // keeps that order fixed for the user.
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowColumnFiltering = false;

            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowGroupBy = false;

            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowNewRowOnDownArrow = true;
            GridViewAdapter.ShowBorder = true;
        }
    }
}
