/*
 * Sets up a small editable grid of authorisation entries, each a Type and a ReferenceNumber, with
 * regular-expression masks limiting what can be typed into each cell.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Ctc.Properties;

namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
    public class CtcArrivalAuthorisationGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Type accepts one to four uppercase letters or digits. For example, "AB12" passes,
            // while "ab" and "ABCDE" fail.
            GridViewAdapter.AddColumn(Resources.CtcArrivalAuthorisationTypeColumnNameCaption, "Type", 80).DefaultPosition(0).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9]{1,4}$").CreateColumn();
            // ReferenceNumber accepts 1 to 35 characters drawn from letters, digits, space and the
            // listed punctuation. A 36-character value fails the mask, as does any value holding a
            // character outside that set.
            GridViewAdapter.AddColumn(Resources.CtcArrivalAuthorisationReferenceNumberColumnNameCaption, "ReferenceNumber", 200).DefaultPosition(100).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, @"^[A-Za-z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{1,35}$").CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;
            // The grid is editable, while sorting, filtering and grouping are all off.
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
