/*
 * Settable record behind IExternalJobReferenceTypeLookup with a code, a description and seven
 * independent mandatory flags split across import jobs, export jobs and transit movements.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
	/// <summary>
	/// The interface is written fully qualified because only the Entities namespace is imported in
	/// this file.
	/// </summary>
	public class ExternalJobReferenceTypeLookup : CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IExternalJobReferenceTypeLookup
	{
		public Guid Id { get; set; }
		public string Code { get; set; }
		public string Description { get; set; }

		public bool MandatoryForAirImportJobs { get; set; }
		public bool MandatoryForOceanImportJobs { get; set; }
		public bool MandatoryForRoadImportJobs { get; set; }

		public bool MandatoryForAirExportJobs { get; set; }
		public bool MandatoryForOceanExportJobs { get; set; }
		public bool MandatoryForRoadExportJobs { get; set; }

		public bool MandatoryForTransitMovements { get; set; }

		public ISequoiaEntity Parent { get; set; }
	}
}
