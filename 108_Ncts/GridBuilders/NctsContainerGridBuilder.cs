/*
 * Sets up an editable single-column grid for the container numbers of an NCTS declaration item,
 * binding the column to the ContainerNumber property taken from the property descriptor rather
 * than to a hard-coded string. The grid is locked down: no sorting, filtering, grouping, column
 * customisation, best-fit or multi-row selection, while new rows can be added with the down arrow.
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
    /// Grid builder for containers within the NCTS declaration container concept.
    /// </summary>
    public class NctsContainerGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// Configures the columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            NctsDeclarationItemContainerPropertyDescriptor nctsDeclarationItemContainer = EntityPropertyDescriptors.NctsDeclarationItemContainer;
            // The mask accepts 1 to 17 characters drawn from uppercase letters, digits, space and
            // the listed punctuation. Lowercase is rejected, so "ABCU 1234567" passes but
            // "abcu1234567" does not.
            GridViewAdapter.AddColumn(Resources.ContainerContainerNumbersColumnCaption, nctsDeclarationItemContainer.ContainerNumber.Name, 130)
                .DefaultPosition(0)
                .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,17}$")
                .CreateColumn();
        }

        /// <summary>
        /// Configures the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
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
