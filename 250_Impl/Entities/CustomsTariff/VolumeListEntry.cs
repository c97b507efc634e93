using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsTariff
{
	/// <summary>
	/// Container for a volume list entry
	/// </summary>
	public class VolumeListEntry : IVolumeListEntry
	{
		/// <summary>
		/// Unique identifier
		/// </summary>
		public Guid Id { get; set; }

		/// <summary>
		/// Reference to parent domain object
		/// </summary>
		public ISequoiaEntity Parent { get; set; }

		/// <summary>
		/// The file name
		/// </summary>
		public string FileName { get; set; }

		/// <summary>
		/// The description
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// The sequence number
		/// </summary>
		public int SortOrder { get; set; }

		/// <summary>
		/// The category of the volume
		/// </summary>
		public string Category { get; set; }
	}
}
