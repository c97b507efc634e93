/*
 * Defines a lookup that stores validation rules as one string property, with no format set by this
 * contract.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IIcsDeclarationValidationRulesLookup : ISequoiaEntity, IUniqueIdentifier
	{

		#region Access Properties

		String ValidationRules { get; set; }

		#endregion

	}
}
