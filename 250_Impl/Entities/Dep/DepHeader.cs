using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Dep;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Dep
{
	/// <summary>
	/// Container for the Dep Header
	/// </summary>
	public class DepHeader : IDepHeader
	{
		/// <summary>
		/// Unique identifier 
		/// </summary>
		public Guid Id { get; set; }

		/// <summary>
		/// Return the parent entity
		/// </summary>
		public ISequoiaEntity Parent { get; set; }

		/// <summary>
		/// Declaration Id
		/// </summary>
		public Guid? DeclarationId { get; set; }

		/// <summary>
		/// Dep State
		/// </summary>
		public IDepStateLookup DepState { get; set; }

		/// <summary>
		/// Badge
		/// </summary>
		public IBadgeLookup Badge { get; set; }

		/// <summary>
		/// CustomsStatus
		/// </summary>
		public ICustomsStatusLookup CustomsStatus { get; set; }

		/// <summary>
		/// ArrivalDateTime
		/// </summary>
		public DateTime? ArrivalDateTime { get; set; }

		/// <summary>
		/// DeclarationUcr
		/// </summary>
		public String DeclarationUcr { get; set; }

		/// <summary>
		/// DeclarationUcrPartNumber
		/// </summary>
		public String DeclarationUcrPartNumber { get; set; }

		/// <summary>
		/// CustomsStatusDateTime
		/// </summary>
		public DateTime? CustomsStatusDateTime { get; set; }

		/// <summary>
		/// MovementReference
		/// </summary>
		public String MovementReference { get; set; }

		/// <summary>
		/// IsDeleted flag
		/// </summary>
		public bool IsDeleted { get; set; }

		/// <summary>
		/// Created On
		/// </summary>
		public DateTime CreatedOn { get; set; }

		/// <summary>
		/// Created By
		/// </summary>
		public Guid CreatedBy { get; set; }

		/// <summary>
		/// Modified On
		/// </summary>
		public DateTime ModifiedOn { get; set; }

		/// <summary>
		/// Modified By
		/// </summary>
		public Guid ModifiedBy { get; set; }

	}
}
