using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.Declaration
{
	/// <summary>
	/// Represents Ctc additional information.
	/// </summary>
	/// <seealso cref="CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcAdditionalInformation" />
	public class CtcAdditionalInformation : ICtcAdditionalInformation
	{
		/// <summary>
		/// Gets or sets the unique id.
		/// </summary>
		/// <value>
		/// The id.
		/// </value>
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
	}
}
