/*
 * Configures the editable grid of buying and selling rates and their validity dates, bound to
 * ExchangeRateBuyingSellingRateViewObject. Input masks restrict the two rate columns to plain
 * decimal text and the two date columns to a short date pattern. The settings keep the layout
 * fixed, with no column customisation, filtering or grouping.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.JobCosting.ExchangeRateEditor;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using PublicResourceses = CYRETIX.Sequoia.Client.JobCosting.Properties.Resources;

namespace CYRETIX.Sequoia.Client.JobCosting.GridBuilders
{
    public class ExchangeRateEditorGridBuilder :
        CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.SequoiaEntityGridBuilderBase
    {
        #region SequoiaEntityGridBuilderBase Members

        protected override void ConfigureColumns()
        {
            this.GridViewAdapter.AddColumn(
                    PublicResourceses.ExchangeRateEditorGridBuilderBuyingRateColumnCaption,
                    Utilities.GetMemberName<ExchangeRateBuyingSellingRateViewObject>(x => x.BuyingRate),
                    100)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, @"^[0-9]{1,14}(\.[0-9]{1,4})?$")
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                    PublicResourceses.ExchangeRateEditorGridBuilderSellingRateColumnCaption,
                    Utilities.GetMemberName<ExchangeRateBuyingSellingRateViewObject>(x => x.SellingRate),
                    100)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, @"^[0-9]{1,14}(\.[0-9]{1,4})?$")
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                    PublicResourceses.ExchangeRateEditorGridBuilderValideFromCaption,
                    Utilities.GetMemberName<ExchangeRateBuyingSellingRateViewObject>(x => x.ValidFrom),
                    70)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.DateTime, "d")
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                    PublicResourceses.ExchangeRateEditorGridBuilderValideToCaption,
                    Utilities.GetMemberName<ExchangeRateBuyingSellingRateViewObject>(x => x.ValidTo),
                    70)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.DateTime, "d")
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            
            // The grid is left editable so rates and dates can be changed in the cells. The same
            // regex is written out in both rate columns, so a change to the allowed precision has
            // to be made in both places.
            this.GridViewAdapter.ReadOnly = false;
            this.GridViewAdapter.AllowBestFitOptions = false;
            this.GridViewAdapter.ContextMenuUri = "contextMenu://ExchangeRateEditorContextMenu";
            
            this.GridViewAdapter.AllowColumnCustomisation = false;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowFilterEditing = false;
            this.GridViewAdapter.AllowGroupBy = false;
        }

        #endregion
    }
}
