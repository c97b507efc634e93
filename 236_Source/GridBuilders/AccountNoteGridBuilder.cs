/*
 * Configures a read-only, multi-select grid of account notes. An alert-level image column, the
 * subject and the alert start and end dates show by default. Audit columns for who created and
 * modified the note, and when, start hidden. The two "by" columns reach into the related user
 * record through dotted field paths.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Crm.DataConverters;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Crm.GridBuilders
{
    public class AccountNoteGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            AccountNotePropertyDescriptor accountNote =
                EntityPropertyDescriptors.AccountNote;
            // Used only for its FullName descriptor, which supplies the last segment of the
            // created-by and modified-by field paths.
            UserPropertyDescriptor user = EntityPropertyDescriptors.User;

            // A narrow 30-wide image column filled by AccountNotesAlertLevelDataConverter;
            // filtering is off because the cell shows an image rather than a filterable value.
            GridViewAdapter.AddColumn(
                Resources.AccountNoteAlertLevelCaption,
                "UnboundAlertLevelColumn",
                30).UnboundImageConverter(
                    new AccountNotesAlertLevelDataConverter()).AllowFilter(false).DefaultPosition
                    (10).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AccountNoteSubjectCaption,
                accountNote.Subject.Name,
                300).DefaultPosition(20).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AccountNoteValidFromCaption,
                accountNote.AlertStartDate.Name,
                150).DefaultPosition(30).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AccountNotevalidToCaption,
                accountNote.AlertEndDate.Name,
                150).DefaultPosition(40).CreateColumn();

            // The field is a navigation path: if the descriptor names are UserCreatedBy and
            // FullName, the string becomes UserCreatedBy.FullName, so the cell shows the full name
            // of the related user.
            GridViewAdapter.AddColumn(
                Resources.AccountCreatedByCaption,
                accountNote.UserCreatedBy.Name + "." + user.FullName.Name,
                100).DefaultPosition(50).DefaultVisible(false).CreateColumn();

            // "g" is the .NET general date/short time pattern, so the value shows the date and
            // hour:minute without seconds, in the current culture's layout.
            GridViewAdapter.AddColumn(
                Resources.AccountCreatedOncaption,
                accountNote.CreatedOn.Name,
                100).DefaultPosition(60).DefaultVisible(false).Mask(CYRETIXMaskType.DateTime, "g").
                CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AccountModifiedByCaption,
                accountNote.UserModifiedBy.Name + "." + user.FullName.Name,
                100).DefaultPosition(70).DefaultVisible(false).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.AccountModifiedOncaption,
                accountNote.ModifiedOn.Name,
                100).DefaultPosition(80).Mask(CYRETIXMaskType.DateTime, "g").DefaultVisible(false).
                CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = true;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            // Reuses the account main list's context menu URI rather than one specific to notes.
            GridViewAdapter.ContextMenuUri = "contextMenu://crmAccountMainListContextMenu";
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
