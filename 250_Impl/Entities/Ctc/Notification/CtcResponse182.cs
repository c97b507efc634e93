using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.Notification
{
	/// <summary>
	/// Represents Ctc response 182.
	/// </summary>
	public class CtcResponse182 : ICtcResponse182
	{
		/// <summary>
		/// Gets or sets the guid.
		/// </summary>
		/// <value>The id.</value>
		public Guid Id { get; set; }

		/// <summary>
		/// Gets or sets the parent.
		/// </summary>
		/// <value>
		/// The parent.
		/// </value>
		public ISequoiaEntity Parent { get; set; }

		/// <summary>
		/// Gets or sets the movement reference number.
		/// </summary>
		/// <value>
		/// The movement reference number.
		/// </value>
		public string MovementReferenceNumber { get; set; }

		/// <summary>
		/// Gets or sets the incident.
		/// </summary>
		/// <value>
		/// The incident.
		/// </value>
		public DateTime? IncidentUtc { get; set; }

		/// <summary>
		/// Gets or sets the departure customs office.
		/// </summary>
		/// <value>
		/// The departure customs office.
		/// </value>
		public string DepartureCustomsOffice { get; set; }

		/// <summary>
		/// Gets or sets the registration customs office.
		/// </summary>
		/// <value>
		/// The registration customs office.
		/// </value>
		public string RegistrationCustomsOffice { get; set; }

		/// <summary>
		/// Gets or sets the incidents.
		/// </summary>
		/// <value>
		/// The incidents.
		/// </value>
		public List<ICtcResponseIncidents> Incidents { get; set; } = new List<ICtcResponseIncidents>();
	}
}
