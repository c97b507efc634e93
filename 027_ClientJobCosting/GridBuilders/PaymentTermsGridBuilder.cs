/*
 * Builds the read-only list of payment terms bound to ITermsOfPayment: term, description, and
 * validity dates. Sorting and saved customisation are on and grouping is off. The two date columns
 * carry the "d" short date mask, the same pattern the exchange rate editor uses.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using PublicResourceses = CYRETIX.Sequoia.Client.JobCosting.Properties.Resources;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.JobCosting.GridBuilders
{
    public class PaymentTermsGridBuilder :
        CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.SequoiaEntityGridBuilderBase
    {
        #region SequoiaEntityGridBuilderBase Members

        protected override void ConfigureColumns()
        {
            // The term and description columns use the same widths as the code and description
            // columns of the charge code list, 120 and 180 pixels.
            this.GridViewAdapter.AddColumn(
                    PublicResourceses.PaymentTermsGridPaymentTermCaption,
                    Utilities.GetMemberName<ITermsOfPayment>(x => x.PaymentTerm),
                    120)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                    PublicResourceses.PaymentTermsGridDescriptionCaption,
                    Utilities.GetMemberName<ITermsOfPayment>(x => x.Description),
                    180)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                    PublicResourceses.PaymentTermsGridValidFromCaption,
                    Utilities.GetMemberName<ITermsOfPayment>(x => x.ValidFrom),
                    100)
            .DefaultPosition(300)
            .DefaultVisible(true)
            .Mask(CYRETIXMaskType.DateTime, "d")
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                    PublicResourceses.PaymentTermsGridValidToCaption,
                    Utilities.GetMemberName<ITermsOfPayment>(x => x.ValidTo),
                    100)
            .DefaultPosition(400)
            .DefaultVisible(true)
            .Mask(CYRETIXMaskType.DateTime, "d")
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            
            // The grid is read-only at grid level, so no cell here accepts input, even though the
            // date columns above have masks configured.
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowBestFitOptions = false;
            this.GridViewAdapter.ContextMenuUri = "contextMenu://PaymentTermsContextMenu";
            
            this.GridViewAdapter.AllowColumnCustomisation = true;
            this.GridViewAdapter.AllowSort = true;
            this.GridViewAdapter.AllowCustomisationSaving = true;
            this.GridViewAdapter.AllowGroupBy = false;
        }

        #endregion
    }
}
