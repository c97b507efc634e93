/*
 * Link record that joins one account to one worksheet translator by their IDs.
 */
using System;

namespace CYRETIX.Sequoia.Worksheet.Mmc.Domain
{
	public class WorksheetTranslatorAccountPoco
	{
		public Guid WorksheetTranslatorAccountID { get; set; }
		public Guid AccountID { get; set; }
		public Guid WorksheetTranslatorID { get; set; }
	}
}
