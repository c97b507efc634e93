using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.Notification
{
	/// <summary>
	/// Represents invalid guarantee reference in Ctc response 055.
	/// </summary>
	public class CtcResponse055InvalidGuaranteeReference : ICtcResponse055InvalidGuaranteeReference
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
		/// Gets or sets the reference number.
		/// </summary>
		/// <value>
		/// The reference number.
		/// </value>
		public string ReferenceNumber { get; set; }

		/// <summary>
		/// Gets or sets the invalid reason code.
		/// </summary>
		/// <value>
		/// The invalid reason code.
		/// </value>
		public string InvalidReasonCode { get; set; }

		/// <summary>
		/// Gets or sets the invalid reason text.
		/// </summary>
		/// <value>
		/// The invalid reason text.
		/// </value>
		public string InvalidReasonText { get; set; }

		/// <summary>
		/// Gets or sets the invalid code description.
		/// </summary>
		/// <value>
		/// The invalid code description.
		/// </value>
		public string InvalidCodeDescription { get; set; }
	}
}
