/*
 * Holds one customer account for the screens; the presenter reads Selected to learn which
 * customers were picked in the lookup.
 */
using System;

namespace CYRETIX.Sequoia.Worksheet.Mmc.DataModel
{
	public class Customer
	{
		public Guid AccountID { get; set; }
		public string ShortCode { get; set; }
		public string Name { get; set; }
		public bool Selected { get; set; }
	}
}
