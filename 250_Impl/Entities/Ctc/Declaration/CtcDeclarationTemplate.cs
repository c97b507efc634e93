using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc.Declaration
{
	/// <summary>
	/// Represents a Ctc declaration template.
	/// </summary>
	/// <seealso cref="CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcDeclarationTemplate" />
	public class CtcDeclarationTemplate : ICtcDeclarationTemplate
	{
		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		/// <value>
		/// The identifier.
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
		/// Gets or sets the name.
		/// </summary>
		/// <value>
		/// The name.
		/// </value>
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		/// <value>
		/// The description.
		/// </value>
		public string Description { get; set; }

		/// <summary>
		/// Gets or sets the declaration template.
		/// </summary>
		/// <value>
		/// The declaration template.
		/// </value>
		public ICtcDeclaration DeclarationTemplate { get; set; }
	}
}
