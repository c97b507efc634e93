/*
 * Sets up an editable grid of DocumentCertificateAuthorisationReferenceViewObject rows with eight
 * columns, each bound to one property and each given an input mask. ConfigureColumns builds the
 * columns at positions 10 to 80. Seven of the masks are regular expressions that limit characters
 * and length, and the validity date uses a short-date mask. ConfigureGridSettings makes the grid
 * writable, turns off sort, filter and best-fit, and leaves column customisation on.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    public class DocumentCertificateAuthorisationReferenceGridBuilder : SequoiaEntityGridBuilderBase<DocumentCertificateAuthorisationReferenceViewObject>
    {
        protected override void ConfigureColumns()
        {
            // Type admits exactly four capital letters or digits: "Y123" matches, while "y123" and
            // "Y12" do not.
            GridViewAdapter
                .AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderTypeColumnCaption,
                    Utilities.GetMemberName<DocumentCertificateAuthorisationReferenceViewObject>(x => x.Type),
                    columnWidth: 41)
                .DefaultPosition(10).DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, @"^[A-Z0-9]{4}$")
                .CreateColumn();

            // Status takes exactly two capital letters, such as "AE", so a single letter or a
            // digit is refused.
            GridViewAdapter
                .AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderStatusColumnCaption,
                    Utilities.GetMemberName<DocumentCertificateAuthorisationReferenceViewObject>(x => x.Status),
                    columnWidth: 42)
                .DefaultPosition(20).DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, @"^[A-Z]{2}$")
                .CreateColumn();

            // The class lists capitals, digits, space and a fixed set of punctuation and symbols.
            // Because of {1,35}, an empty identifier is refused, and so is one of 36 characters.
            GridViewAdapter.AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderReferenceColumnCaption,
                    Utilities.GetMemberName<DocumentCertificateAuthorisationReferenceViewObject>(x => x.Identifier),
                    columnWidth: 150)
                .DefaultPosition(30).DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, @"^[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>]{1,35}$")
                .CreateColumn();

            // Unit allows one to four capitals or digits, so "KGM" passes and an empty value does
            // not.
            GridViewAdapter
                .AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderUnitsColumnCaption,
                    Utilities.GetMemberName<DocumentCertificateAuthorisationReferenceViewObject>(x => x.Unit),
                    columnWidth: 51)
                .DefaultPosition(40).DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, @"^[A-Z0-9]{1,4}$")
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderQuantityColumnCaption,
                    Utilities.GetMemberName<DocumentCertificateAuthorisationReferenceViewObject>(x => x.Quantity),
                    columnWidth: 64)
                .DefaultPosition(50).DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, @"^[0-9]{0,16}|[0-9]{0,15}\.[0-9]|[0-9]{0,14}\.[0-9]{2}|[0-9]{0,13}\.[0-9]{3}|[0-9]{0,12}\.[0-9]{4}|[0-9]{0,11}\.[0-9]{5}|[0-9]{0,10}\.[0-9]{6}$")
                .CreateColumn();

            // "d" is the .NET standard short-date pattern, so the order of day, month and year
            // follows the current culture.
            GridViewAdapter
                .AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderValidityDateColumnCaption,
                    Utilities.GetMemberName<DocumentCertificateAuthorisationReferenceViewObject>(x => x.ValidityDate),
                    columnWidth: 70)
                .DefaultPosition(60).DefaultVisible(true)
                .Mask(CYRETIXMaskType.DateTime, "d")
                .CreateColumn();

            // Any characters are accepted up to 70, including none, so the issuing authority may
            // stay blank. '.' does not match a line break, so multi-line text is refused.
            GridViewAdapter
                .AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderIssuingAuthorityColumnCaption,
                    Utilities.GetMemberName<DocumentCertificateAuthorisationReferenceViewObject>(x => x.IssuingAuthority),
                    columnWidth: 100)
                .DefaultPosition(70).DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, @"^.{0,70}$")
                .CreateColumn();

            // Same form as the issuing-authority mask but capped at 35 characters, the same upper
            // length as the reference column.
            GridViewAdapter
                .AddColumn(Resources.DocumentCertificateAuthorisationReferenceGridBuilderReasonColumnCaption,
                    Utilities.GetMemberName<DocumentCertificateAuthorisationReferenceViewObject>(x => x.Reason),
                    columnWidth: 150)
                .DefaultPosition(80).DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, @"^.{0,35}$")
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;
            // The grid is editable and AllowColumnCustomisation is true. Sort, filtering and
            // best-fit are off, and AllowCustomisationSaving is false.
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
