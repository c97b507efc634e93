using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.Notification
{
	/// <summary>
	/// Represents Ctc response 060.
	/// </summary>
	public class CtcResponse060 : ICtcResponse060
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
		/// Gets or sets the local reference number.
		/// </summary>
		/// <value>
		/// The local reference number.
		/// </value>
		public string LocalReferenceNumber { get; set; }

		/// <summary>
		/// Gets or sets the type of the notification.
		/// </summary>
		/// <value>
		/// The type of the notification.
		/// </value>
		public string NotificationType { get; set; }

		/// <summary>
		/// Gets or sets the control notification date.
		/// </summary>
		/// <value>
		/// The control notification date.
		/// </value>
		public DateTime? ControlNotificationUtc { get; set; }

		/// <summary>
		/// Gets or sets the departure customs office.
		/// </summary>
		/// <value>
		/// The departure customs office.
		/// </value>
		public string DepartureCustomsOffice { get; set; }

		/// <summary>
		/// Gets or sets the tir holder identification number.
		/// </summary>
		/// <value>
		/// The tir holder identification number.
		/// </value>
		public string TirHolderIdentificationNumber { get; set; }

		/// <summary>
		/// Gets or sets the holder of the transit procedure address.
		/// </summary>
		/// <value>
		/// The holder of the transit procedure address.
		/// </value>
		public ICtcParty HolderOfTheTransitProcedureAddress { get; set; }

		/// <summary>
		/// Gets or sets the representative identification number.
		/// </summary>
		/// <value>
		/// The representative identification number.
		/// </value>
		public string RepresentativeIdentificationNumber { get; set; }

		/// <summary>
		/// Gets or sets the representative status.
		/// </summary>
		/// <value>
		/// The representative status.
		/// </value>
		public string RepresentativeStatus { get; set; }

		/// <summary>
		/// Gets or sets the representative contact.
		/// </summary>
		/// <value>
		/// The representative contact.
		/// </value>
		public ICtcContactPerson RepresentativeContact { get; set; }

		/// <summary>
		/// Gets or sets the type of controls.
		/// </summary>
		/// <value>
		/// The type of controls.
		/// </value>
		public List<ICtcResponse060Control> TypeOfControls { get; set; } = new List<ICtcResponse060Control>();

		/// <summary>
		/// Gets or sets the documents.
		/// </summary>
		/// <value>
		/// The documents.
		/// </value>
		public List<ICtcDocument> Documents { get; set; } = new List<ICtcDocument>();
	}
}
