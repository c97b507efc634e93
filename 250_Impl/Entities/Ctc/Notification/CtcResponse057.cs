using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.Notification
{
	/// <summary>
	/// Represents Ctc response 057.
	/// </summary>
	public class CtcResponse057 : ICtcResponse057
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
		/// Gets or sets the destination customs office.
		/// </summary>
		/// <value>
		/// The destination customs office.
		/// </value>
		public string DestinationCustomsOffice { get; set; }

		/// <summary>
		/// Gets or sets the destination trader identification number.
		/// </summary>
		/// <value>
		/// The destination trader identification number.
		/// </value>
		public string DestinationTraderIdentificationNumber { get; set; }
		

		/// <summary>
		/// Gets or sets the errors.
		/// </summary>
		/// <value>
		/// The errors.
		/// </value>
		public List<ICtcFunctionalError> Errors { get; set; } = new List<ICtcFunctionalError>();
	}
}
