/*
 * Defines a movement guarantee that links a transit guarantee, a status lookup and a movement. It
 * also holds creation and modification audit fields, a reference, and a flag for adding the
 * guarantee to the declaration.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
	/// <summary>
	/// Represents a tied guaranteed entity (with and nctsMovement)
	/// </summary>
	public partial interface IMovementGuarantee : ISequoiaEntity, IUniqueIdentifier
	{
		#region Access Properties

		ITransitGuarantee TransitGuarantee { get; set; }
		IMovementGuaranteeStatusLookup MovementGuaranteeStatus { get; set; }
		INctsMovement NctsMovement { get; set; }
		Guid CreatedBy { get; set; }
		DateTime CreatedOn { get; set; }
		/// <summary>
		/// Nullable, unlike CreatedBy and CreatedOn, so a record that was never modified carries no
		/// modifier or modification time.
		/// </summary>
		Guid? ModifiedBy { get; set; }
		DateTime? ModifiedOn { get; set; }
		string Reference { get; set; }

		bool AddGuaranteeToNctsDeclaration { get; set; }

		#endregion

    }
}
