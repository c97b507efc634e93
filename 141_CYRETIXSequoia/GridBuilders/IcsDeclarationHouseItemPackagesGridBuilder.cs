/*
 * Sets up an editable grid of packages on a house item with type, number and shipping-marks
 * columns, each masked, and with sorting, filtering and customisation disabled.
 */
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ics.GridBuilders
{
    public class IcsDeclarationHouseItemPackagesGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Positions 10, 20 and 30 order type, number and marks; type must be exactly two
            // uppercase letters or digits.
            GridViewAdapter.AddColumn(Resources.PackagesGridBuilderTypeColumnCaption, "Type", 50).DefaultPosition(10).DefaultVisible(true).Mask(
                CYRETIXMaskType.RegEx, "^[A-Z0-9]{2}$").CreateColumn();

            // Number allows zero to eight digits, so an empty entry passes while "123456789"
            // fails.
            GridViewAdapter.AddColumn(Resources.PackagesGridBuilderNumberColumnCaption, "Number", 75).DefaultPosition(20).DefaultVisible(true).
                Mask(CYRETIXMaskType.RegEx, "^[0-9]{0,8}$").CreateColumn();

            // Marks may be empty or hold up to 512 uppercase letters, digits, spaces or listed
            // punctuation, without backslash.
            GridViewAdapter.AddColumn(Resources.PackagesGridBuilderShippingMarks, "Marks", 220).DefaultPosition(30).DefaultVisible(true).Mask(
                CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>]{0,512}$").CreateColumn();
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
