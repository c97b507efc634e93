using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Dep;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Dep
{
	/// <summary>
	/// Container for the Dep Response
	/// </summary>
	public class DepResponse :IDepResponse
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
		/// Dep Header Id
		/// </summary>
		public Guid DepHeaderId { get; set; }

		/// <summary>
		/// IcsCode
		/// </summary>
		public IIcsCodeLookup IcsCode { get; set; }

		/// <summary>
		/// EntryRoute
		/// </summary>
		public IEntryRouteLookup EntryRoute { get; set; }

		/// <summary>
		/// StatusOfExportEntry
		/// </summary>
		public IStatusOfExportEntryLookup StatusOfExportEntry { get; set; }

		/// <summary>
		/// GoodsArrivalDateTime
		/// </summary>
		public DateTime GoodsArrivalDateTime { get; set; }

		/// <summary>
		/// EpuNUmber
		/// </summary>
		public String EpuNUmber { get; set; }

		/// <summary>
		/// ResponseDateTime
		/// </summary>
		public DateTime ResponseDateTime { get; set; }


	}
}
