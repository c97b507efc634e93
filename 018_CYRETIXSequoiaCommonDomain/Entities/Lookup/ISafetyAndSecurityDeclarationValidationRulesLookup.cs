/*
 * Defines a lookup storing validation rules as one string, shaped like its Ics counterpart.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface ISafetyAndSecurityDeclarationValidationRulesLookup : ISequoiaEntity, IUniqueIdentifier
	{

		#region Access Properties

		String ValidationRules { get; set; }

		#endregion

	}
}
