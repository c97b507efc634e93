/*
 * Sets up the read-only main-page grid of goods on hand, with rows of type
 * ErtsGoodsOnHandListViewObject. Most columns bind to members of that type. Three columns, for
 * shed, full master airwaybill and customs status text, are instead named by string literals and
 * given an UnboundConverter that supplies their values. The date-time columns use the "g" pattern,
 * the standard .NET general format with short date and short time. Unlike the other grids in this
 * folder, this one allows grouping and column filtering and uses its own goods-on-hand context
 * menu.
 */
using System;
using CYRETIX.Sequoia.Client.Erts.DataConverters;
using CYRETIX.Sequoia.Client.Erts.GoodsOnHand;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    using Common = CYRETIX.Common;
    public class GoodsOnHandMainPageGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // "UnboundShedColumn" is not a member of the row type; its value comes from
            // ErtsGoodsOnHandShedDataConverter, so renaming the string must not collide with a
            // real member name.
            this.GridViewAdapter.AddColumn(Properties.Resources.ConsignmentShedCodeCaption, "UnboundShedColumn", 40)
                                .DefaultPosition(10)
                                .UnboundConverter(new ErtsGoodsOnHandShedDataConverter())
                                .DefaultVisible(true)
                                .CreateColumn();
            
            // The mask needs three letters or three digits, a hyphen and eight digits. After that
            // it allows an optional hyphen with eight letters or digits, then an optional hyphen
            // with two digits. For example, "123-12345678" and "123-12345678-01" pass, while
            // "12-12345678" fails.
            this.GridViewAdapter.AddColumn(Properties.Resources.ConsignmentMasterAirWaybillCaption, "UnboundFullMasterAirwaybillColumn", 70)
                                .DefaultPosition(20)
                                .UnboundConverter(new ErtsGoodsOnHandMasterAirwaybillDataConverter())
                .Mask(Infrastructure.DevForce.Enums.CYRETIXMaskType.RegEx, @"^([A-Za-z]{3}|[0-9]{3})-[0-9]{8}(-[A-Za-z0-9]{8}){0,1}(-[0-9]{2})?$")
                                .DefaultVisible(true)
                                .CreateColumn();
            
            // From here on, columns bind to row members, with the name taken from a lambda rather
            // than a string literal.
            this.GridViewAdapter.AddColumn(Properties.Resources.ConsignmentHouseAirWaybillCaption, Common.Utilities.GetMemberName<ErtsGoodsOnHandListViewObject>(x => x.AirWayBillHouse), 60)
                                .DefaultPosition(30)
                                .DefaultVisible(true)
                                .CreateColumn();
            
            this.GridViewAdapter.AddColumn(Properties.Resources.ConsignmentSplitCaption, Common.Utilities.GetMemberName<ErtsGoodsOnHandListViewObject>(x => x.AirWaybillSplitReference), 40)
                                .DefaultPosition(40)
                                .DefaultVisible(true)
                                .CreateColumn();
            // Positions go up in steps of ten, with WarehouseLocationReference slotted in at 75,
            // between location (70) and the status column (80).
            this.GridViewAdapter.AddColumn(Properties.Resources.Available, Common.Utilities.GetMemberName<ErtsGoodsOnHandListViewObject>(x => x.Available), 50)
                                .DefaultPosition(50)
                                .DefaultVisible(true)
                                .CreateColumn();
            
            this.GridViewAdapter.AddColumn(Properties.Resources.GoodsDescriptionCaption, Common.Utilities.GetMemberName<ErtsGoodsOnHandListViewObject>(x => x.GoodsDescription), 120)
                                .DefaultPosition(60)
                                .DefaultVisible(true)
                                .CreateColumn();           
            
            this.GridViewAdapter.AddColumn(Properties.Resources.WarehouseLocationCaption, Common.Utilities.GetMemberName<ErtsGoodsOnHandListViewObject>(x => x.Location), 120)
                                .DefaultPosition(70)
                                .DefaultVisible(true)
                                .CreateColumn();
            
            this.GridViewAdapter.AddColumn(Properties.Resources.WarehouseLocationReferenceCaption, Common.Utilities.GetMemberName<ErtsGoodsOnHandListViewObject>(x => x.WarehouseLocationReference), 120)
                                .DefaultPosition(75)
                                .DefaultVisible(true)
                                .CreateColumn();                     
            
            // Hidden by default along with ModifiedOn, so a user has to choose to show them. The
            // "g" mask shows a date with a short time.
            this.GridViewAdapter.AddColumn(Properties.Resources.Status1Caption, Common.Utilities.GetMemberName<ErtsGoodsOnHandListViewObject>(x => x.Status1Set), 120)
                                .DefaultPosition(80)
                                .DefaultVisible(false)
                                .Mask(Infrastructure.DevForce.Enums.CYRETIXMaskType.DateTime, "g")
                                .CreateColumn();
            
            // No DefaultVisible call is made here or on the customs status time column, so their
            // initial visibility is left to the adapter's default. The displayed text comes from
            // CustomsStatusDataConverter.
            this.GridViewAdapter.AddColumn(Properties.Resources.CustomsStatusCaption, "UnboundCustomsStatusTextColumn", 150)
                                .UnboundConverter(new CustomsStatusDataConverter())
                                .DefaultPosition(90)
                                .CreateColumn();
            
            this.GridViewAdapter.AddColumn(Properties.Resources.CustomsStatusTimeCaption, Common.Utilities.GetMemberName<ErtsGoodsOnHandListViewObject>(x => x.CustomsSummaryTime), 120)
                                .DefaultPosition(100)
                                .Mask(Infrastructure.DevForce.Enums.CYRETIXMaskType.DateTime, "g")
                                .CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.ModifiedOnColumnCaption, Common.Utilities.GetMemberName<ErtsGoodsOnHandListViewObject>(x => x.ModifiedOn), 120)
                                .DefaultPosition(110)
                                .DefaultVisible(false)
                                .Mask(Infrastructure.DevForce.Enums.CYRETIXMaskType.DateTime, "g")
                                .CreateColumn();
        }

        /// <summary>
        /// Grouping and filtering are enabled because this main-page list is meant to be browsed,
        /// while ReadOnly keeps every cell uneditable.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowGroupBy = true;
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowColumnFiltering = true;
            this.GridViewAdapter.ContextMenuUri = @"contextMenu://ertsGoodOnHandListContextMenu";
        }
    }
}
