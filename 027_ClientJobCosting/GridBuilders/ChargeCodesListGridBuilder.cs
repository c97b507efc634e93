/*
 * Defines the read-only list grid of charge codes. ConfigureColumns lays out six columns bound to
 * IChargeCode members, and ConfigureGridSettings turns on single-row selection, sorting and saved
 * column customisation. Both are overrides of the shared grid builder base, and neither keeps
 * state of its own: each only writes to GridViewAdapter.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using PublicResourceses = CYRETIX.Sequoia.Client.JobCosting.Properties.Resources;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.JobCosting.GridBuilders
{
    public class ChargeCodeGridBuilder :
        CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.SequoiaEntityGridBuilderBase
    {
        #region SequoiaEntityGridBuilderBase Members

        /// <summary>
        /// Each column is one fluent chain: a caption from resources, the bound field name, and a
        /// default width in pixels, then default position and visibility, closed by CreateColumn.
        /// The field name comes from GetMemberName on a lambda over IChargeCode rather than a
        /// string literal, so a renamed property surfaces at compile time instead of leaving a
        /// stale binding.
        /// </summary>
        protected override void ConfigureColumns()
        {
            this.GridViewAdapter.AddColumn(
                    PublicResourceses.ChageCodeGridBuilderCodeColumnCaption,
                    Utilities.GetMemberName<IChargeCode>(x => x.Code),
                    120)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                    PublicResourceses.ChageCodeGridBuilderDescriptionColumnCaption,
                    Utilities.GetMemberName<IChargeCode>(x => x.Description),
                    180)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                    PublicResourceses.ChageCodeGridBuilderCostNominalCodeColumnCaption,
                    Utilities.GetMemberName<IChargeCode>(x => x.CostNominalCode),
                    120)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                    PublicResourceses.ChageCodeGridBuilderSalesNominalCodeCodeColumnCaption,
                    Utilities.GetMemberName<IChargeCode>(x => x.SaleNominalCode),
                    120)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                    PublicResourceses.ChageCodeGridBuilderValidFromColumnCaption,
                    Utilities.GetMemberName<IChargeCode>(x => x.ValidFrom),
                    100)
                .DefaultPosition(500)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                    PublicResourceses.ChageCodeGridBuilderValidToColumnCaption,
                    Utilities.GetMemberName<IChargeCode>(x => x.ValidTo),
                    100)
                .DefaultPosition(600)
                .DefaultVisible(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;

            // Rows can't be edited in place in this list; only sorting and the column layout can
            // be changed by the user.
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowBestFitOptions = false;
            this.GridViewAdapter.ContextMenuUri = "contextMenu://ChargeCodesContextMenu";

            this.GridViewAdapter.AllowColumnCustomisation = true;
            this.GridViewAdapter.AllowSort = true;
            this.GridViewAdapter.AllowCustomisationSaving = true;
            this.GridViewAdapter.AllowGroupBy = false;
        }

        #endregion
    }
}
