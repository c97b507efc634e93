/*
 * Configures an editable grid of passive border transport means for a house item, with masked
 * columns for type, identification number, type of identification and nationality. Sorting,
 * filtering, grouping and customisation are disabled, matching the other editable child grids.
 */
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ics.GridBuilders
{
    public class IcsDeclarationHouseItemPassiveBorderTransportMeansGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Type accepts one to four uppercase letters or digits, so "AB1" passes and "ABCDE"
            // fails.
            GridViewAdapter.AddColumn(Resources.HousePassiveBorderTransportMeansTypeColumnCaption, "Type", 40)
                                                 .DefaultPosition(0).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{1,4}$").CreateColumn();

            // Identification number allows 1 to 35 characters from uppercase letters, digits,
            // space, the punctuation set and backslash.
            GridViewAdapter.AddColumn(Resources.HousePassiveBorderTransportMeansIdentifiedNumberColumnCaption, "IdentificationNumber", 100)
                                                 .DefaultPosition(100).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{1,35}$").CreateColumn();

            // Exactly two digits with a non-zero first digit: "10" to "99" pass, while "05" or "5"
            // fail.
            GridViewAdapter.AddColumn(Resources.PassiveBorderTransportMeansTypeOfIdentificationColumnCaption, "TypeIdentification", 95)
                                                 .DefaultPosition(200).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[1-9][0-9]$").CreateColumn();

            // Nationality is exactly two uppercase letters, the same rule as the routing-country
            // columns.
            GridViewAdapter.AddColumn(Resources.HouseItemPassiveBorderTransportMeansNationalityColumnCaption, "Nationality", 65)
                                                 .DefaultPosition(300).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z]{2}$").CreateColumn();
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
