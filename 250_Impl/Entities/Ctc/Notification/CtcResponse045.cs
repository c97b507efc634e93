using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.Notification
{
	/// <summary>
	/// Represents Ctc response 045.
	/// </summary>
	public class CtcResponse045 : ICtcResponse045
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
		/// Gets or sets the write off date.
		/// </summary>
		/// <value>
		/// The write off date.
		/// </value>
		public DateTime? WriteOffUtc { get; set; }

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
		/// Gets or sets the guarantor.
		/// </summary>
		/// <value>
		/// The guarantor.
		/// </value>
		public ICtcParty Guarantor { get; set; }
	}
}
