/*
 * Defines a grid for picking document, certificate and authorisation entries. A leading "Use"
 * column is the only column left editable, followed by ten read-only columns describing each
 * entry, such as party, document name, status, reference, quantity and validity date.
 * ConfigureGridSettings lets several rows be selected at once but turns sorting, filtering and
 * grouping off. Both methods override hooks of SequoiaEntityGridBuilderBase and act through its
 * GridViewAdapter.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    public class CrmDocumentCertificateAuthorisationSelectionGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The Use column has an empty caption and is locked to the left with
            // FixedPosition.Left. It is the only column set to ReadOnly(false), while the grid as
            // a whole is set read-only; how the two settings combine is decided by
            // GridViewAdapter. Sorting is off for this column as well as for the grid.
            GridViewAdapter.AddColumn(string.Empty, "Use", 30)
                           .DefaultPosition(100)
                           .DefaultVisible(true)
                           .LockColumn(FixedPosition.Left)
                           .ReadOnly(false)
                           .AllowSort(false)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ProducedDocumentCertificateGridBuilderDocumentPartyColumnCaption, "PartyType", 80)
                           .DefaultPosition(200)
                           .DefaultVisible(true)
                           .ReadOnly(true)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ProducedDocumentCertificateGridBuilderDocumentNameColumnCaption, "DocumentName", 79)
                           .DefaultPosition(300)
                           .DefaultVisible(true)
                           .ReadOnly(true)
                           .CreateColumn();

            // Type takes its caption from a resource of its own, not the one the editable
            // reference grid uses for its Type column, so the two captions can differ.
            GridViewAdapter.AddColumn(Resources.CrmCdsDocumentCertificateAuthorisationAdditionalReferenceGridBuilderTypeColumnCaption, "Type", 38)
                           .DefaultPosition(400)
                           .DefaultVisible(true)
                           .ReadOnly(true)
                           .CreateColumn();

            // Status and the columns after it reuse the
            // DocumentCertificateAuthorisationReferenceGridBuilder caption resources that the
            // editable reference data element grid also uses. Editing one of those resources
            // changes the captions in both grids.
            GridViewAdapter.AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderStatusColumnCaption, "Status", 42)
                           .DefaultPosition(500)
                           .DefaultVisible(true)
                           .ReadOnly(true)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderReferenceColumnCaption, "Reference", 100)
                           .DefaultPosition(600)
                           .DefaultVisible(true)
                           .ReadOnly(true)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderUnitsColumnCaption, "Unit", 40)
                           .DefaultPosition(700)
                           .DefaultVisible(true)
                           .ReadOnly(true)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderQuantityColumnCaption, "Quantity", 70)
                           .DefaultPosition(800)
                           .DefaultVisible(true)
                           .ReadOnly(true)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderValidityDateColumnCaption, "ValidityDate", 70)
                           .DefaultPosition(900)
                           .DefaultVisible(true)
                           .ReadOnly(true)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderIssuingAuthorityColumnCaption, "IssuingAuthority", 101)
                           .DefaultPosition(1000)
                           .DefaultVisible(true)
                           .ReadOnly(true)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderReasonColumnCaption, "Reason", 100)
                           .DefaultPosition(1100)
                           .DefaultVisible(true)
                           .ReadOnly(true)
                           .CreateColumn();

        }

        protected override void ConfigureGridSettings()
        {
            // This is the only one of these grid builders that allows selecting several rows, so
            // more than one entry can be chosen together. Sorting, filtering and grouping stay
            // off, so users cannot reorder or group the rows.
            GridViewAdapter.AllowMultipleRowSelect = true;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.ShowRecordIndicator = false;
        }
    }
}
