/*
 * Configures the editable grid of transit customs offices in a declaration header. It has one
 * column for the customs office and one for the arrival time, both named from the
 * NctsDeclarationHeaderTransitCustomsOffice descriptors. Neither column calls ReadOnly and the
 * grid is set editable.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Ncts.GridBuilders.Repository;
using CYRETIX.Sequoia.Client.Ncts.Properties;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
    /// <summary>
    /// Grid builder for the transit offices within  a movement
    /// </summary>
    public class NctsTransitOfficesGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            var nctsDeclarationHeaderTransitCustomsOfficePropertyDescriptor = EntityPropertyDescriptors.NctsDeclarationHeaderTransitCustomsOffice;

            // EuCustomsOfficeRepositoryHandler supplies the in-cell editor for the office column.
            GridViewAdapter.AddColumn(Resources.EuCustomsOfficeReferenceColumnCaption, nctsDeclarationHeaderTransitCustomsOfficePropertyDescriptor.EuCustomsOffice.Name, 100)
                .DefaultPosition(100)
                .Repository(new EuCustomsOfficeRepositoryHandler())
                .CreateColumn();

            // Mask "g" shows the date with a short time. Here Mask comes before DefaultPosition,
            // and, as in every column in these builders, CreateColumn ends the chain.
            GridViewAdapter.AddColumn(Resources.EuCustomsOfficeArrivalTimeColumnCaption, nctsDeclarationHeaderTransitCustomsOfficePropertyDescriptor.TransitArrivalTime.Name, 200)
                .Mask(CYRETIXMaskType.DateTime, "g")
                .DefaultPosition(200)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Sorting, column customisation, filtering and grouping are off.
            // AllowNewRowOnDownArrow lets a further office row be added from the keyboard.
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
