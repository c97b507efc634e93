using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.Notification
{
	/// <summary>
	/// Represents guarantee reference in Ctc response 055
	/// </summary>
	public class CtcResponse055GuaranteeReference : ICtcResponse055GuaranteeReference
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
		/// Gets or sets the code.
		/// </summary>
		/// <value>
		/// The code.
		/// </value>
		public string Code { get; set; }

		/// <summary>
		/// Gets or sets the reason.
		/// </summary>
		/// <value>
		/// The reason.
		/// </value>
		public string Reason { get; set; }
	}
}
