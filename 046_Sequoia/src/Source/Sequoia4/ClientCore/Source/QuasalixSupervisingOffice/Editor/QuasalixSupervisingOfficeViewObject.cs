/*
 * Editable view object over an IQuasalixSupervisingOffice with five properties. Each property
 * carries the SetDirtyFlag and SequoiaEntityPropertyMapper aspects, and an Ordinal attribute
 * numbers them 0 to 4 in declaration order.
 */
using CYRETIX.Common.Domain.Attributes.Ordinals;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.DevForce.Filtering;

namespace CYRETIX.Sequoia.Client.Core.QuasalixSupervisingOfficeEditor
{
	public class QuasalixSupervisingOfficeViewObject : ViewObject<IQuasalixSupervisingOffice>
	{
		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper]
		[Ordinal(0)]
		public string Name { get; set; }

		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper]
		[Ordinal(1)]
		public string Street { get; set; }

		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper]
		[Ordinal(2)]
		public string City { get; set; }

		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper]
		[Ordinal(3)]
		public string PostCode { get; set; }

		/// <summary>
		/// Country holds a lookup object rather than text.
		/// </summary>
		[SetDirtyFlag]
		[SequoiaEntityPropertyMapper]
		[Ordinal(4)]
		public ICountryLookup Country { get; set; }
	}
}
