/*
 * Configures an editable contact-details grid for a declaration party, where the contact type is
 * picked from a combo box and the contact information is masked text. Combo box settings arrive
 * through IComboBoxColumnSettingsProvider.AddLookupEditColumnSetting and are stored by key.
 * ConfigureColumns later reads the setting for the contact type lookup key, so that setting must
 * be registered before the columns are built.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Ics.Constants;
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ics.GridBuilders
{
    public class IcsDeclarationPartyContactDetailsGridBuilder : SequoiaEntityGridBuilderBase, IComboBoxColumnSettingsProvider
    {
        /// <summary>
        /// Holds combo box settings keyed by lookup name. It is filled from outside the class and
        /// read when the columns are configured.
        /// </summary>
        private readonly IDictionary<string, ComboBoxColumnSettings> m_ComboBoxColumnSettings = new Dictionary<string, ComboBoxColumnSettings>();

        /// <summary>
        /// Dictionary.Add throws ArgumentException if the same columnName is registered twice, so
        /// each key can be supplied only once per builder.
        /// </summary>
        public void AddLookupEditColumnSetting(string columnName, ComboBoxColumnSettings comboBoxColumnSettings)
        {
            m_ComboBoxColumnSettings.Add(columnName, comboBoxColumnSettings);
        }

        protected override void ConfigureColumns()
        {
            // The indexer throws KeyNotFoundException if no setting has been added under
            // GridConstants.IcsPartyContactTypeLookup by the time this runs.
            GridViewAdapter
                .AddColumn(Resources.PartyContactTypeColumnCaption, "Type", 50)
                .DefaultPosition(0)
                .DefaultVisible(true)
                .ComboBox(m_ComboBoxColumnSettings[GridConstants.IcsPartyContactTypeLookup])
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.PartyContactInformationColumnCaption, "ContactInformation", 130)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{1,512}$")
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = true;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
