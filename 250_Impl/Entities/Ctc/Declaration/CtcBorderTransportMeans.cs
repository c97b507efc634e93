using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.Declaration
{
	/// <summary>
	/// Represents Ctc border transport means.
	/// </summary>
	public class CtcBorderTransportMeans : ICtcBorderTransportMeans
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
		/// Gets or sets the customs office reference number.
		/// </summary>
		/// <value>
		/// The customs office reference number.
		/// </value>
		public string CustomsOfficeReferenceNumber { get; set; }

		/// <summary>
		/// Gets or sets the type of the identification.
		/// </summary>
		/// <value>
		/// Optional message element.
		/// The type of the identification.
		/// </value>
		public int? IdentificationType { get; set; }

		/// <summary>
		/// Gets or sets the identification number.
		/// </summary>
		/// <value>
		/// Optional message element.
		/// The identification number.
		/// </value>
		public string IdentificationNumber { get; set; }

		/// <summary>
		/// Gets or sets the nationality.
		/// </summary>
		/// <value>
		/// Optional message element.
		/// The nationality.
		/// </value>
		public string Nationality { get; set; }

		/// <summary>
		/// Gets or sets the conveyance reference number.
		/// </summary>
		/// <value>
		/// Optional message element.
		/// The conveyance reference number.
		/// </value>
		public string ConveyanceReferenceNumber { get; set; }
	}
}
