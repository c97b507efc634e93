/*
 * Turns a CRM account note into display values: the account name, the client note text and an icon
 * chosen by the note's alert level.
 */
using System.Drawing;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.AccountNotes
{
    public class CrmAccountNoteViewObject
    {
        public Image Level { get; }

        public string Name { get; }

        public string Note { get; }

        public CrmAccountNoteViewObject(ICrmAccountNote accountNote)
        {
            Level = GetImageFromAlertLevelEnum(accountNote.AlertLevel);
            Name = accountNote.AccountName;
            Note = accountNote.ClientNote;
        }

        private Image GetImageFromAlertLevelEnum(AccountNoteAlertLevel accountNoteAlertLevel)
        {
            switch (accountNoteAlertLevel)
            {
                case AccountNoteAlertLevel.Critical:
                    return Properties.Resources.crmCriticalNoteLarge;
                case AccountNoteAlertLevel.Warning:
                    return Properties.Resources.crmWarningNoteLarge;
                case AccountNoteAlertLevel.Information:
                    return Properties.Resources.crmInformationNoteLarge;
                default:
                    // Any other alert level gets a blank 1x1 bitmap, so Level is never null.
                    return new Bitmap(1, 1);
            }
        }
    }
}
