/*
 * Maps an account note's alert level to an icon for an unbound grid object column. Convert hands
 * real notes to GetImageForInventoryRecord. That method compares the note's level with the
 * Critical, Warning and Information lookup values, each loaded through the note's own persistence
 * manager.
 */
using System.Drawing;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Common.Resources;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Crm.DataConverters
{
	public class AccountNotesAlertLevelDataConverter : IGridDataConverter
	{
		private readonly Image m_NoImage = new Bitmap( 1, 1 );

		public UnboundColumnType ConvertsTo
		{
			get { return UnboundColumnType.Object; }
		}

		public object Convert( object rowData )
		{
			AccountNote accountNote = rowData as AccountNote;

			if ( accountNote.IsBusinessObjectNull() )
				return m_NoImage;

			return GetImageForInventoryRecord( accountNote );
		}

		private object GetImageForInventoryRecord( AccountNote accountNote )
		{
			// Checks run from Critical down; a level that matches none of the three gets the blank
			// bitmap.
			if ( accountNote.AccountNoteAlertLevel == AccountNoteAlertLevel.Critical( accountNote.PersistenceManager ) )
				return Resources.crmCriticalNote;

			if ( accountNote.AccountNoteAlertLevel == AccountNoteAlertLevel.Warning( accountNote.PersistenceManager ) )
				return Resources.crmWarningNote;

			if ( accountNote.AccountNoteAlertLevel == AccountNoteAlertLevel.Information( accountNote.PersistenceManager ) )
				return Resources.crmInformationNote;

			return m_NoImage;
		}
	}
}
