using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsTariff
{
	/// <summary>
	/// Container for tariff information
	/// </summary>
	public class TariffInformation : ITariffInformation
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
		/// The version date
		/// </summary>
		public DateTime VersionDate { get; set; }

		/// <summary>
		/// The version number
		/// </summary>
		public string VersionNumber { get; set; }

		/// <summary>
		/// The copyright information
		/// </summary>
		public string CopyrightInformation { get; set; }

		/// <summary>
		/// The SSCL File versions
		/// </summary>
		public string AssemblyVersion { get; set; }

		/// <summary>
		/// The Licensed Status of the Volumes 1 and 3
		/// </summary>
		public bool Volumes1And3Licensed { get; set; }
	}
}
