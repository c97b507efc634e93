using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.DeclarationBuilder
{
	/// <summary>
	/// Container for a Response from the Build Declaration method
	/// </summary>
	public class BuildDeclarationResponse : IBuildDeclarationResponse
	{
		/// <summary>
		/// Unique identifier 
		/// </summary>
		public System.Guid Id { get; set; }

		/// <summary>
		/// Return the parent entity
		/// </summary>
		public ISequoiaEntity Parent { get; set; }

		/// <summary>
		/// Returned declaration
		/// </summary>
		public IGbDeclaration Declaration { get; set; }

		/// <summary>
		/// A list of any build errors
		/// </summary>
		public IList<string> BuildErrors { get; set; }

		/// <summary>
		/// A list of related entities
		/// </summary>
		public IList<IEntityIdentifier> AssociatedEntities { get; set; }

		/// <summary>
		/// Meta data associated to the built declaration
		/// </summary>
		public IDictionary<string, string> MetaData { get; set; }
	}
}
