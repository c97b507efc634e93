/*
 * Builds the read-only, single-select grid for unassigned declarations whose rows are
 * UnassignedChiefDeclarationViewObject. It derives from GridBuilderBase rather than from the
 * entity builder base used by the CDS lists. Ten of its eleven columns bind to view-object
 * properties by name. The first column, declaration type, has no bound property and gets its value
 * from a data converter. Columns are made read-only one by one as well as through the grid flag,
 * and ConfigureGridSettings turns off multi-select, best fit and grouping.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Job.DataConverters;
using CYRETIX.Sequoia.Client.Job.JobDeclarationLink;
using CYRETIX.Sequoia.Client.Job.Properties;

namespace CYRETIX.Sequoia.Client.Job.GridBuilders
{
    internal class UnassignedDeclarationsListGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The field name is a fixed string rather than a GetMemberName lookup.
            // UnboundConverter attaches an UnassignedDeclarationDeclarationTypeDataConverter to
            // supply the type shown in each row.
            GridViewAdapter.AddColumn(Resources.DeclarationsListGridBuilderTypeColumn, "UnassignedDeclarationListGridDeclarationTypeColumn", 50)
                .DefaultPosition(100)
                .UnboundConverter(new UnassignedDeclarationDeclarationTypeDataConverter())
                .ReadOnly(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DeclarationsListGridBuilderConsignorColumn,
                Utilities.GetMemberName<UnassignedChiefDeclarationViewObject>(x => x.ConsignorName), 150)
                .DefaultPosition(200)
                .ReadOnly(true)
                .CreateColumn();
            
            GridViewAdapter.AddColumn(Resources.DeclarationsListGridBuilderConsigneeColumn,
                Utilities.GetMemberName<UnassignedChiefDeclarationViewObject>(x => x.ConsigneeName), 150)                
                .DefaultPosition(300)
                .ReadOnly(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DeclarationsListGridBuilderDUCRColumn,
                Utilities.GetMemberName<UnassignedChiefDeclarationViewObject>(x => x.DeclarationUcr), 100)
                .DefaultPosition(400)
                .ReadOnly()
                .CreateColumn();

            // Positions here are not evenly spaced. Part number is slotted in at 450, between the
            // declaration UCR at 400 and the master UCR at 500. Trader reference and created-on
            // follow at 520 and 540, so the later columns keep their positions of 600 to 800.
            GridViewAdapter.AddColumn(Resources.DeclarationPartNumberColumnCaption,
                Utilities.GetMemberName<UnassignedChiefDeclarationViewObject>(x => x.DeclarationUcrPartNumber), 60)
                .DefaultPosition(450)
                .ReadOnly()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DeclarationsListGridBuilderMUCRColumn,
                Utilities.GetMemberName<UnassignedChiefDeclarationViewObject>(x => x.MasterUcr), 100)
                .ReadOnly()        
                .DefaultPosition(500)        
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DeclarationsListGridBuilderTraderReferenceColumn,
                Utilities.GetMemberName<UnassignedChiefDeclarationViewObject>(x => x.TraderReference), 100)
                .ReadOnly()
                .DefaultPosition(520)
                .CreateColumn();

            // CreatedOn is the only masked column, shown with the DateTime mask and the "G"
            // pattern, like the creation-date columns of the CDS lists.
            GridViewAdapter.AddColumn(Resources.DeclarationsListGridBuilderCreatedOnColumn,
                Utilities.GetMemberName<UnassignedChiefDeclarationViewObject>(x => x.CreatedOn), 100)
                .ReadOnly()
                .Mask(CYRETIXMaskType.DateTime, "G")
                .DefaultPosition(540)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DeclarationsListGridBuilderItemsColumn,
                Utilities.GetMemberName<UnassignedChiefDeclarationViewObject>(x => x.ItemCount), 50)
                .DefaultPosition(600)
                .ReadOnly()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DeclarationsListGridBuilderCustomsStatusColumn,
                Utilities.GetMemberName<UnassignedChiefDeclarationViewObject>(x => x.CustomsStatus), 100)
                .ReadOnly()
                .DefaultPosition(700)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DeclarationsListGridBuilderRouteColumn,
                Utilities.GetMemberName<UnassignedChiefDeclarationViewObject>(x => x.EntryRoute), 100)
                .ReadOnly()
                .DefaultPosition(800)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Unlike the CDS lists, this grid sets no filtering, sorting or customisation flags,
            // so those options are left as GridBuilderBase leaves them.
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
