/*
 * Configures a read-only delivery-terms lookup grid over ICdsDeliveryTermLookup rows, with a code
 * column and a description column. The captions come from Resources, imported directly through the
 * Properties namespace. This grid differs from the others in this document only in turning
 * best-fit options on. The base class's GridViewAdapter is filled by two overrides, one for the
 * columns and one for the grid flags.
 */
using System.Linq;
using System.Linq.Expressions;

using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Client.Core.Properties;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    /// <summary>
    /// Represents a builder to be used for constructing a Delivery Terms Lookup Grid.
    /// </summary>
    public class DeliveryTermsLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Protected Methods (overrides)

        protected override void ConfigureColumns()
        {
            // The code column is 60 wide and the description column is 200 wide. Both get their
            // field names from lambdas on ICdsDeliveryTermLookup, so the compiler checks them
            // against the interface.
            GridViewAdapter.AddColumn(Resources.DeliveryTermsLookupGridBuilderCodeColumnCaption,
                                      Utilities.GetMemberName<ICdsDeliveryTermLookup>(x => x.Code), 60)
                                      .DefaultPosition(100).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.DeliveryTermsLookupGridBuilderDescriptionColumnCaption,
                                      Utilities.GetMemberName<ICdsDeliveryTermLookup>(x => x.Description), 200)
                                      .DefaultPosition(200).DefaultVisible(true).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Only one row can be selected, and the grid is read-only.
            GridViewAdapter.AllowMultipleRowSelect = false;

            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;

            GridViewAdapter.AllowColumnFiltering = true;
            // Best-fit options are enabled here, so users can size columns to their contents;
            // grouping and customisation saving stay off.
            GridViewAdapter.AllowBestFitOptions = true;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }

        #endregion
    }
}
