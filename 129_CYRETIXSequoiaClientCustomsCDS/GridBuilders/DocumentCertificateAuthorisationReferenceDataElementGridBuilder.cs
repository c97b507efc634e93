/*
 * Defines an editable grid of document, certificate and authorisation references. Each column's
 * caption carries its data element tag, and each column is restricted by an input mask.
 * ConfigureColumns builds the captions with string.Format from a resource text and a bracketed tag
 * held in a local variable, which is reassigned between the two groups of columns. Field names
 * come from DocumentCertificateAuthorisationReferenceViewObject properties via GetMemberName.
 * Settings leave the grid editable and allow column customisation without saving it.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    public class DocumentCertificateAuthorisationReferenceDataElementGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The tag is appended to each caption, so the Type caption is the resource text, a
            // space, then "[2/3]". The Type mask takes exactly four uppercase letters or digits,
            // such as "AB12".
            string referenceDataElement = "[2/3]";

            //Data Element 2/3
            GridViewAdapter.AddColumn(string.Format("{0} {1}", Resources.DocumentCertificateAuthorisationReferenceGridBuilderTypeColumnCaption, referenceDataElement), Utilities.GetMemberName<DocumentCertificateAuthorisationReferenceViewObject>(x => x.Type), 70)
                           .DefaultPosition(10)
                           .DefaultVisible(true)
                           .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{4}$")
                           .CreateColumn();

            // Status takes exactly two uppercase letters. Lowercase input matches neither this
            // pattern nor the Type pattern.
            GridViewAdapter.AddColumn(string.Format("{0} {1}", Resources.DocumentCertificateAuthorisationReferenceGridBuilderStatusColumnCaption, referenceDataElement), Utilities.GetMemberName<DocumentCertificateAuthorisationReferenceViewObject>(x => x.Status), 70)
                           .DefaultPosition(20)
                           .DefaultVisible(true)
                           .Mask(CYRETIXMaskType.RegEx, "^[A-Z]{2}$")
                           .CreateColumn();

            // Identifier takes 1 to 35 characters from uppercase letters, digits, space and the
            // listed punctuation. Inside the brackets ^ is not the first character, so it is a
            // literal character rather than an anchor.
            GridViewAdapter.AddColumn(string.Format("{0} {1}", Resources.DocumentCertificateAuthorisationReferenceGridBuilderReferenceColumnCaption, referenceDataElement), Utilities.GetMemberName<DocumentCertificateAuthorisationReferenceViewObject>(x => x.Identifier), 150)
                           .DefaultPosition(30)
                           .DefaultVisible(true)
                           .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,35}$")
                           .CreateColumn();

            //Data Element 8/7
            referenceDataElement = "[8/7]";
            // From here the tag reads "[8/7]". Unit takes one to four uppercase letters or digits.
            GridViewAdapter.AddColumn(string.Format("{0} {1}", Resources.DocumentCertificateAuthorisationReferenceGridBuilderUnitsColumnCaption, referenceDataElement), Utilities.GetMemberName<DocumentCertificateAuthorisationReferenceViewObject>(x => x.Unit), 65)
                           .DefaultPosition(40)
                           .DefaultVisible(true)
                           .Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{1,4}$")
                           .CreateColumn();

            // Each alternative pairs n decimal places, from 0 to 6, with at most 16 minus n
            // integer digits. For example, 12.345 fits the three-decimal branch, and no branch
            // allows seven decimal places.
            GridViewAdapter.AddColumn(string.Format("{0} {1}", Resources.DocumentCertificateAuthorisationReferenceGridBuilderQuantityColumnCaption, referenceDataElement), Utilities.GetMemberName<DocumentCertificateAuthorisationReferenceViewObject>(x => x.Quantity), 90)
                           .DefaultPosition(50)
                           .DefaultVisible(true)
                           .Mask(CYRETIXMaskType.RegEx, "^[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0,12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}$")
                           .CreateColumn();

            // Uses the DateTime mask with "d", the standard .NET short-date format specifier.
            GridViewAdapter.AddColumn(string.Format("{0} {1}", Resources.DocumentCertificateAuthorisationReferenceGridBuilderValidityDateColumnCaption, referenceDataElement), Utilities.GetMemberName<DocumentCertificateAuthorisationReferenceViewObject>(x => x.ValidityDate), 100)
                           .DefaultPosition(60)
                           .DefaultVisible(true)
                           .Mask(CYRETIXMaskType.DateTime, "d")
                           .CreateColumn();

            // IssuingAuthority accepts any characters up to 70, including none. Type, Status,
            // Identifier and Unit each need at least one character.
            GridViewAdapter.AddColumn(string.Format("{0} {1}", Resources.DocumentCertificateAuthorisationReferenceGridBuilderIssuingAuthorityColumnCaption, referenceDataElement), Utilities.GetMemberName<DocumentCertificateAuthorisationReferenceViewObject>(x => x.IssuingAuthority), 120)
                           .DefaultPosition(70)
                           .DefaultVisible(true)
                           .Mask(CYRETIXMaskType.RegEx, "^.{0,70}$")
                           .CreateColumn();

            // Reason passes "[2/3]" directly, because referenceDataElement now holds "[8/7]". It
            // accepts up to 35 characters of any kind.
            GridViewAdapter.AddColumn(string.Format("{0} {1}", Resources.DocumentCertificateAuthorisationReferenceGridBuilderReasonColumnCaption, "[2/3]"), Utilities.GetMemberName<DocumentCertificateAuthorisationReferenceViewObject>(x => x.Reason), 150)
                           .DefaultPosition(80)
                           .DefaultVisible(true)
                           .Mask(CYRETIXMaskType.RegEx, "^.{0,35}$")
                           .CreateColumn();

        }

        protected override void ConfigureGridSettings()
        {
            // With ReadOnly false, users type into the cells, which is where the masks above
            // apply. Column customisation is allowed, but customisation saving is switched off.
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;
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
