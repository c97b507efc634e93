/*
 * Lays out the read-only text message grid. ConfigureColumns adds sender, recipient, date and
 * status columns named from ITextMessageListItem members through lambdas rather than literals.
 * ConfigureGridSettings turns on multi-row selection and attaches a context menu. Both are
 * overrides of GridBuilderBase hooks, and neither is called in this class.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.TorroVik.GridBuilders
{
    public class TextMessageGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Each column is given a caption, member name and width, then a DefaultPosition, and
            // CreateColumn closes the chain; positions step by 10 (10, 20, 30, 40), which leaves
            // room between them.
            GridViewAdapter.AddColumn(
                    Resources.SenderAgentCaption,
                    Utilities.GetMemberName<ITextMessageListItem>(x => x.Sender),
                    65)
                .DefaultPosition(10)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.RecipientAgentCaption,
                Utilities.GetMemberName<ITextMessageListItem>(x => x.Recipient),
                65)
                .DefaultPosition(20)
                .CreateColumn();

            // Dates get a DateTime mask with the "g" pattern and the widest column, 70.
            GridViewAdapter.AddColumn(
                Resources.DateCaption,
                    Utilities.GetMemberName<ITextMessageListItem>(x => x.CreatedOn), 
                    70)
                .DefaultPosition(30)
                .Mask(CYRETIXMaskType.DateTime, "g")
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.StatusCaption,
                Utilities.GetMemberName<ITextMessageListItem>(x => x.Status),
                40)
                .DefaultPosition(40)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowMultipleRowSelect = true;
            // Matches MenuNames.TextMessageContextMenuUri but is written as a literal, so changing
            // one does not change the other.
            GridViewAdapter.ContextMenuUri = "contextMenu://ccsukMessageContextMenu";
        }
    }
}
