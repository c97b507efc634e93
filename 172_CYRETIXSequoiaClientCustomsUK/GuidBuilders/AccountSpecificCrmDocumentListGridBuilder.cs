/*
 * Defines the column layout and grid-wide options for a read-only list of CrmDocument records.
 * ConfigureColumns adds seven columns bound by property name, and ConfigureGridSettings turns off
 * multi-row selection, the border, best-fit, grouping and editing. Both methods override
 * GridBuilderBase and work only through its GridViewAdapter. Neither keeps state of its own, so
 * each can be read on its own.
 */
#region

using System.Diagnostics.CodeAnalysis;
using CYRETIX.Sequoia.BusinessObjectModel;
using EntityPropertyDescriptors = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    /// <summary>
    /// The class represents the account specific <see cref="CrmDocument"/> list grid builder
    /// </summary>

    [ExcludeFromCodeCoverage]
    [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1125:UseShorthandForNullableTypes", Justification = "Normal usage")]
    public class AccountSpecificCrmDocumentListGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// The configure the column of the grid
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Each column's binding name is read from this descriptor's property Name values
            // rather than written as a literal string, so the field names stay tied to the
            // CrmDocument model; Description_ is used as it stands.
            CrmDocumentPropertyDescriptor propertyDescriptor = EntityPropertyDescriptors.CrmDocument;

            // Every column uses the same chain: AddColumn takes a resource caption, the bound
            // field name and a numeric third argument (225 here), then come DefaultPosition,
            // ReadOnly and DefaultVisible, and CreateColumn finishes it. Positions run from 0 to
            // 600 in steps of 100, which leaves unused values between neighbouring columns.
            GridViewAdapter.AddColumn(Resources.AccountSpecificCrmDocumentListDescriptionColumnName, propertyDescriptor.Description_.Name, 225)
                .DefaultPosition(0)
                .ReadOnly()
                .DefaultVisible()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AccountSpecificCrmDocumentListCodeColumnName, propertyDescriptor.DocumentCode.Name, 80)
                .DefaultPosition(100)
                .ReadOnly()
                .DefaultVisible()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AccountSpecificCrmDocumentListStatusColumnName, propertyDescriptor.DocumentStatus.Name, 60)
                .DefaultPosition(200)
                .ReadOnly()
                .DefaultVisible()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AccountSpecificCrmDocumentListReferenceColumnName, propertyDescriptor.Reference.Name, 150)
                .DefaultPosition(300)
                .ReadOnly()
                .DefaultVisible()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AccountSpecificCrmDocumentListPartColumnName, propertyDescriptor.Part.Name, 60)
                .DefaultPosition(400)
                .ReadOnly()
                .DefaultVisible()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AccountSpecificCrmDocumentListQuantityColumnName, propertyDescriptor.Quantity.Name, 80)
                .DefaultPosition(500)
                .ReadOnly()
                .DefaultVisible()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AccountSpecificCrmDocumentListReasonColumnName, propertyDescriptor.Reason.Name, 300)
                .DefaultPosition(600)
                .ReadOnly()
                .DefaultVisible()
                .CreateColumn();
        }

        /// <summary>
        /// The configure grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // ReadOnly is set here for the whole grid, alongside the ReadOnly call on every column
            // above. Only one row can be selected at a time, and grouping and best-fit options are
            // off.
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
