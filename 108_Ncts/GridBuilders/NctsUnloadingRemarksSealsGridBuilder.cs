/*
 * Builds a read-only single-column grid for the seal numbers recorded in NCTS unloading remarks,
 * bound through the NctsUnloadingRemarksSeal descriptor. It mirrors the declaration seals grid,
 * with the same 1-to-20-character mask, but makes the whole grid read-only. Sorting, filtering,
 * grouping, customisation, best-fit and multi-row selection are disabled.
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
    /// Grid builder for the seals within the unloading remarks.
    /// </summary>
    public class NctsUnloadingRemarksSealsGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// Configure the grid columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            NctsUnloadingRemarksSealPropertyDescriptor nctsUnloadingRemarksSeal = EntityPropertyDescriptors.NctsUnloadingRemarksSeal;
            // Any 1 to 20 characters are accepted, for example SEAL-0001; a 21-character value
            // fails the mask.
            GridViewAdapter.AddColumn(Resources.SealNumberColumnCaption, nctsUnloadingRemarksSeal.SealNumber.Name, 140)
                .DefaultPosition(0)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, "^.{1,20}$")
                .CreateColumn();
        }

        /// <summary>
        /// Configure the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowColumnFiltering = false;

            // ReadOnly is true here, whereas the declaration seals grid sets it to false, so these
            // seal numbers can only be viewed.
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowGroupBy = false;

            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowNewRowOnDownArrow = true;
            GridViewAdapter.ShowBorder = true;
        }
    }
}
