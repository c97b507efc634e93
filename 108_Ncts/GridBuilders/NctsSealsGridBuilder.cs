/*
 * Builds an editable single-column grid for the seal numbers of an NCTS declaration, bound through
 * the NctsDeclarationSeal property descriptor. Sorting, filtering, grouping, column customisation,
 * best-fit and multi-row selection are switched off, and the down arrow can add a new row.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
    /// <summary>
    /// Grid builder for seals within the NCTS declaration concept.
    /// </summary>
    public class NctsSealsGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// Configures the columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            NctsDeclarationSealPropertyDescriptor nctsDeclarationSeal = EntityPropertyDescriptors.NctsDeclarationSeal;
            // The mask accepts any 1 to 20 characters, so it limits length only; an empty seal
            // number or a 21-character one is rejected. DefaultVisible(true) keeps the only column
            // shown.
            GridViewAdapter.AddColumn(Resources.SealNumberColumnCaption, nctsDeclarationSeal.SealNumber.Name, 135)
                .DefaultPosition(0)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, "^.{1,20}$")
                .CreateColumn();
        }

        /// <summary>
        /// Configures the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // These settings match the unloading remarks seal grid, except that this grid stays
            // editable.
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
