using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.Notification
{
	/// <summary>
	/// Represents Ctc response 056.
	/// </summary>
	public class CtcResponse056 : ICtcResponse056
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
		/// Gets or sets the type of the rejection.
		/// </summary>
		/// <value>
		/// The type of the rejection.
		/// </value>
		public string RejectionType { get; set; }

		/// <summary>
		/// Gets or sets the rejection date.
		/// </summary>
		/// <value>
		/// The rejection date.
		/// </value>
		public DateTime? RejectionUtc { get; set; }

		/// <summary>
		/// Gets or sets the rejection code.
		/// </summary>
		/// <value>
		/// The rejection code.
		/// </value>
		public string RejectionCode { get; set; }

		/// <summary>
		/// Gets or sets the rejection reason.
		/// </summary>
		/// <value>
		/// The rejection reason.
		/// </value>
		public string RejectionReason { get; set; }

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
		/// Mandatory message element.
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
		/// Gets or sets the errors.
		/// </summary>
		/// <value>
		/// The errors.
		/// </value>
		public List<ICtcFunctionalError> Errors { get; set; } = new List<ICtcFunctionalError>();
	}
}
