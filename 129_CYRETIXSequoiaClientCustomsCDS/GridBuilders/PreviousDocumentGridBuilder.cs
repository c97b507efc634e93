/*
 * Configures an editable grid of previous-document entries with four columns. Each column is bound
 * to a PreviousDocumentViewObject property named through Utilities.GetMemberName over a lambda
 * rather than a literal string. Each column also restricts entry with a regular-expression mask.
 * Default positions 100 to 400 order the columns as Category, Type, Reference, Identifier.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    using System.Linq.Expressions;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

    public class PreviousDocumentGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Category accepts exactly one uppercase letter, for example "Z". A lowercase letter
            // or a second character fails the mask.
            GridViewAdapter.AddColumn(Properties.Resources.PreviousDocumentGridBuilderCategoryColumnCaption, Utilities.GetMemberName((PreviousDocumentViewObject x) => x.Category), 60).DefaultPosition(100).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, @"^[A-Z]{1}$").CreateColumn();
            // Type takes one to three uppercase letters or digits, for example "N7A".
            GridViewAdapter.AddColumn(Properties.Resources.PreviousDocumentTypeColumnCaption, Utilities.GetMemberName((PreviousDocumentViewObject x) => x.Type), 60).DefaultPosition(200).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9]{1,3}$").CreateColumn();
            // Reference allows 1 to 35 characters from uppercase letters, digits, space and the
            // listed punctuation. Inside the brackets, ^ and | are literal characters, and
            // lowercase letters are not accepted.
            GridViewAdapter.AddColumn(Properties.Resources.PreviousDocumentReferenceColumnCaption, Utilities.GetMemberName((PreviousDocumentViewObject x) => x.Reference), 200).DefaultPosition(300).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>]{1,35}$").CreateColumn();
            // Identifier is digits only, one to five long: "12345" matches and "123456" does not.
            GridViewAdapter.AddColumn(Properties.Resources.PreviousDocumentIdentifierColumnCaption, Utilities.GetMemberName((PreviousDocumentViewObject x) => x.Identifier), 80).DefaultPosition(400).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, @"^[0-9]{1,5}$").CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;
            // Editing is on, while sorting, filtering and column customisation are off, so the
            // columns stay in the order configured above.
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = true;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
