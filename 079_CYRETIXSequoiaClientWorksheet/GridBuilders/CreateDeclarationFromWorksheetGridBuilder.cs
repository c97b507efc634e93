/*
 * Sets up the grid that lists worksheet rows, each a TransitionalDataViewObject, from which a
 * declaration is created. ConfigureColumns adds fourteen columns. Thirteen are bound to properties
 * of the row type. The customer column is unbound and gets its value from a converter.
 * ConfigureGridSettings then makes the grid read-only and single-select, and turns off filtering,
 * grouping and best-fit options. Both methods override hooks of SequoiaEntityGridBuilderBase and
 * only change the GridViewAdapter that the base class exposes.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.WorksheetShared.DataConverters;
using CYRETIX.Sequoia.Client.Worksheet.Properties;
using CYRETIX.Sequoia.Client.Worksheet.TransitionalData;

namespace CYRETIX.Sequoia.Client.Worksheet.GridBuilders
{
    using Common = CYRETIX.Common;
    /// <summary>
    /// Holds no state of its own; all configuration goes through the inherited GridViewAdapter.
    /// </summary>
    public class CreateDeclarationFromWorksheetGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Each column is built by a fluent chain: AddColumn takes a caption, a field name and a
        /// width in pixels, DefaultPosition sets its place, and CreateColumn completes it. The
        /// default positions rise with each column, in the order the columns are added here.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // GetMemberName turns the lambda into the property name string, so a renamed property
            // breaks the build instead of silently unbinding the column.
            this.GridViewAdapter.AddColumn(Resources.WorksheetReferenceColumnCaption, Common.Utilities.GetMemberName<TransitionalDataViewObject>(x => x.WorksheetReference), 100)
                                .DefaultPosition(100)
                                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.TypeColumnCaption, Common.Utilities.GetMemberName<TransitionalDataViewObject>(x => x.WorksheetType), 60)                                
                                .DefaultPosition(200)
                                .CreateColumn();

            // The field name is a plain literal, not a property of the row type, so the column has
            // no bound field. CustomerDataConverter supplies the value shown for each row instead.
            this.GridViewAdapter.AddColumn(Resources.CustomerColumnCaption, "UnboundWorksheetCustomerColumn", 200)
                                .DefaultPosition(300)
                                .UnboundConverter(new CustomerDataConverter<TransitionalDataViewObject>())
                                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.InvoiceColumnCaption, Common.Utilities.GetMemberName<TransitionalDataViewObject>(x => x.InvoiceNumber), 100)                                
                                .DefaultPosition(400)
                                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.PurchaseOrderColumnCaption, Common.Utilities.GetMemberName<TransitionalDataViewObject>(x => x.PurchaseOrderNumber), 100)
                                .DefaultPosition(500)                                
                                .CreateColumn();

            
            // The "G" pattern is the .NET general date/time format, which is the short date
            // followed by the long time.
            this.GridViewAdapter.AddColumn(Resources.ShipmentDateColumnCaption, Common.Utilities.GetMemberName<TransitionalDataViewObject>(x => x.ShipmentDate), 80)
                                .DefaultPosition(600)
                                .Mask(CYRETIXMaskType.DateTime, "G")
                                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ShipmentMasterColumnCaption, Common.Utilities.GetMemberName<TransitionalDataViewObject>(x => x.ShipmentMaster), 150)                                
                                .DefaultPosition(700)                                
                                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ShipmentHouseColumnCaption, Common.Utilities.GetMemberName<TransitionalDataViewObject>(x => x.ShipmentHouse), 150)                                
                                .DefaultPosition(800)                                
                                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.TransportIdColumnCaption, Common.Utilities.GetMemberName<TransitionalDataViewObject>(x => x.TransportIdentifier), 150)                                
                                .DefaultPosition(900)                                
                                .CreateColumn();


            // At a width of 40 this is the narrowest column, sized for a short term code.
            this.GridViewAdapter.AddColumn(Resources.IncoTermColumnCaption, Common.Utilities.GetMemberName<TransitionalDataViewObject>(x => x.IncoTerm), 40)                                
                                .DefaultPosition(1100)                                
                                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.IncoTermLocationColumnCaption, Common.Utilities.GetMemberName<TransitionalDataViewObject>(x => x.IncoTermLocation), 100)                                
                                .DefaultPosition(1200)                                
                                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.WarehouseIdentityCaption, Common.Utilities.GetMemberName<TransitionalDataViewObject>(x => x.WarehouseIdentity), 100)                                
                                .DefaultPosition(1300)                                
                                .CreateColumn();


            this.GridViewAdapter.AddColumn(Resources.SupplierCaption, Common.Utilities.GetMemberName<TransitionalDataViewObject>(x => x.SupplierShortCode), 100)
                                .DefaultPosition(1400)                                
                                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.NetMassCaption, Common.Utilities.GetMemberName<TransitionalDataViewObject>(x => x.NetMass), 100)                                
                                .DefaultPosition(1500)                                
                                .CreateColumn();
        }

        /// <summary>
        /// Applied to the same adapter that ConfigureColumns fills, so these flags act on the
        /// columns defined above.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Only one worksheet row can be selected at a time.
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            // Cells cannot be edited, so the grid only shows and selects rows and never changes
            // them.
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowBestFitOptions = false;
            // Filtering and grouping are both off, so every row is shown in one flat list.
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowGroupBy = false;
        }
    }
}
