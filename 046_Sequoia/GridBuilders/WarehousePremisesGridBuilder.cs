/*
 * Configures a read-only grid of warehouse premises with four visible columns: code, name, an
 * unbound address column and the supervising office. The address values come from
 * WarehousePremisesAddressDataConverter rather than a bound field. The office column binds through
 * a dotted path into the related office record. ConfigureGridSettings disables grouping and filter
 * editing.
 */
using System;
using System.ComponentModel;

using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.DataConverters;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    internal class WarehousePremisesGridBuilder : GridBuilderBase
    {
        #region Protected Methods

        protected override void ConfigureColumns()
        {
            WarehousePremisesPropertyDescriptor warehousePremises = EntityPropertyDescriptors.WarehousePremises;
            QuasalixSupervisingOfficePropertyDescriptor quasalixSuperOfficePropertyDescriptor = EntityPropertyDescriptors.QuasalixSupervisingOffice;

            GridViewAdapter.AddColumn(Resources.WareHousePremisesCodeCaption, warehousePremises.Code.Name, 125)
               .DefaultPosition(100).DefaultVisible(true).CreateColumn();
            GridViewAdapter.AddColumn(warehousePremises.Name_.Name, warehousePremises.Name_.Name, 200)
               .DefaultPosition(200).DefaultVisible(true).CreateColumn();
            // UnboundWarehousePremisesAddressColumn is only a key with no matching entity
            // property. The converter attached in the chain supplies each cell's value.
            GridViewAdapter.AddColumn(Resources.WarehousePremisesAddressCaption, "UnboundWarehousePremisesAddressColumn", 400)
               .DefaultPosition(300).DefaultVisible(true).UnboundConverter(new WarehousePremisesAddressDataConverter()).CreateColumn();
            // The path joins the premises' QuasalixSupervisingOffice property name with the office
            // descriptor's Self name, so the column reads the related office through its Self
            // property.
            GridViewAdapter.AddColumn(Resources.WarehousePremisesSupervisingOfficeCaption,
                                      String.Format("{0}.{1}", warehousePremises.QuasalixSupervisingOffice.Name, quasalixSuperOfficePropertyDescriptor.Self.Name), 200)
                .DefaultPosition(400).DefaultVisible(true).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowFilterEditing = false;
        }
        #endregion
    }
}
