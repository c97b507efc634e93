/*
 * Database-side account record, copied by matching property names into screen customers.
 */
using System;

namespace CYRETIX.Sequoia.Worksheet.Mmc.Domain
{
	public class AccountPoco
	{
		public Guid AccountID { get; set; }
		public string ShortCode { get; set; }
		public string Name { get; set; }
	}
}
