using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.Declaration
{
	/// <summary>
	/// Represents Ctc authorization
	/// </summary>
	/// <seealso cref="CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcAuthorisation" />
	public class CtcAuthorisation : ICtcAuthorisation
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
		/// Optional message element.
		/// The sequence number.
		/// </value>
		public int? SequenceNumber { get; set; }

		/// <summary>
		/// Gets or sets the type of the authorisation.
		/// </summary>
		/// <value>
		/// The type of the authorisation.
		/// </value>
		public string AuthorisationType { get; set; }

		/// <summary>
		/// Gets or sets the reference number.
		/// </summary>
		/// <value>
		/// Optional message element.
		/// The reference number.
		/// </value>
		public string ReferenceNumber { get; set; }
	}
}
