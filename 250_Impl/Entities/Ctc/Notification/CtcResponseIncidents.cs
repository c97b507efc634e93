using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.Notification
{
	/// <summary>
	/// Represents Ctc response incidents.
	/// </summary>
	public class CtcResponseIncidents : ICtcResponseIncidents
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
		/// Gets or sets the sequence number.
		/// </summary>
		/// <value>
		/// The sequence number.
		/// </value>
		public int? SequenceNumber { get; set; }

		/// <summary>
		/// Gets or sets the code.
		/// </summary>
		/// <value>
		/// The code.
		/// </value>
		public string Code { get; set; }

		/// <summary>
		/// Gets or sets the text.
		/// </summary>
		/// <value>
		/// The text.
		/// </value>
		public string Text { get; set; }

		/// <summary>
		/// Gets or sets the endorsement date.
		/// </summary>
		/// <value>
		/// The endorsement date.
		/// </value>
		public DateTime? EndorsementUtc { get; set; }

		/// <summary>
		/// Gets or sets the endorsement authority.
		/// </summary>
		/// <value>
		/// The endorsement authority.
		/// </value>
		public string EndorsementAuthority { get; set; }

		/// <summary>
		/// Gets or sets the endorsement place.
		/// </summary>
		/// <value>
		/// The endorsement place.
		/// </value>
		public string EndorsementPlace { get; set; }

		/// <summary>
		/// Gets or sets the endorsement country.
		/// </summary>
		/// <value>
		/// The endorsement country.
		/// </value>
		public string EndorsementCountry { get; set; }

		/// <summary>
		/// Gets or sets the location.
		/// </summary>
		/// <value>
		/// The location.
		/// </value>
		public ICtcResponse043GoodsLocation Location { get; set; }

		/// <summary>
		/// Gets or sets the container indicator.
		/// </summary>
		/// <value>
		/// The container indicator.
		/// </value>
		public int? ContainerIndicator { get; set; }

		/// <summary>
		/// Gets or sets the transport means.
		/// </summary>
		/// <value>
		/// The transport means.
		/// </value>
		public ICtcTransportMeans TransportMeans { get; set; }

		/// <summary>
		/// Gets or sets the transport equipment.
		/// </summary>
		/// <value>
		/// The transport equipment.
		/// </value>
		public List<ICtcTransportEquipment> TransportEquipment { get; set; } = new List<ICtcTransportEquipment>();
	}
}
