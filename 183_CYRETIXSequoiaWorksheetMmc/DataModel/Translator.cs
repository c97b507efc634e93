/*
 * Screen-side record of a worksheet translator and the customers linked to it, with the
 * constructor starting LinkedAccounts empty so callers can add to it at once. The file and class
 * names feed the configuration entry written on save.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Worksheet.Mmc.DataModel
{
	public class Translator
	{
		public Guid WorksheetTranslatorID { get; set; }
		public string Description { get; set; }
		public string TranslatorName { get; set; }
		public string TranslatorFileName { get; set; }
		public string TranslatorClassName { get; set; }
		public bool IsDefault { get; set; }
		public IList<Customer> LinkedAccounts { get; set; }


		public Translator()
		{
			LinkedAccounts = new List<Customer>();
		}
	}
}
