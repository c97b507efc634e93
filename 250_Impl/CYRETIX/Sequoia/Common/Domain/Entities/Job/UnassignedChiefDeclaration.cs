/*
 * Holds one declaration's identifiers, party names, status and item count as a settable property
 * bag implementing IUnassignedChiefDeclaration, with no validation or logic.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Job
{
	public class UnassignedChiefDeclaration : IUnassignedChiefDeclaration
	{
		public Guid Id { get; set; }
		/// <summary>
		/// Stays null until a caller assigns it.
		/// </summary>
		public ISequoiaEntity Parent { get; set; }
		public string DeclarationType { get; set; }
		public string ConsignorName { get; set; }
		public string ConsigneeName { get; set; }
		public string DeclarationUcr { get; set; }
		public string DeclarationUcrPartNumber { get; set; }
		public string MasterUcr { get; set; }
		public string TraderReference { get; set; }
		/// <summary>
		/// Defaults to DateTime.MinValue when unset.
		/// </summary>
		public DateTime CreatedOn { get; set; }
		public string CustomsStatus { get; set; }
		public string EntryRoute { get; set; }
		public int ItemCount { get; set; }
	}
}
