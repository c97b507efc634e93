/*
 * Data holder behind IDeclarationTypeLookup; IsImport and IsExport are separate flags, so a type
 * may be marked for both, either or neither.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
	public class DeclarationTypeLookup : IDeclarationTypeLookup
	{
		public Guid Id { get; set; }
		public ISequoiaEntity Parent { get; set; }
		public string Code { get; set; }
		public string Name { get; set; }
		public bool IsImport { get; set; }
		public bool IsExport { get; set; }
	}
}
