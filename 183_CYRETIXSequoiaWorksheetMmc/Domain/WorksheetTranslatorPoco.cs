/*
 * Database-side translator record; the PetaPoco Ignore attribute leaves LinkedAccounts out of
 * column mapping, and the constructor starts it as an empty list for callers to fill.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.PetaPoco;

namespace CYRETIX.Sequoia.Worksheet.Mmc.Domain
{
	public class WorksheetTranslatorPoco
	{
		public Guid WorksheetTranslatorID { get; set; }
		public string Description { get; set; }
		public string TranslatorName { get; set; }
		public bool IsDefault { get; set; }
		[Ignore]
		public IList<AccountPoco> LinkedAccounts { get; set; }



		public WorksheetTranslatorPoco()
		{
			LinkedAccounts = new List<AccountPoco>();
		}
	}
}
