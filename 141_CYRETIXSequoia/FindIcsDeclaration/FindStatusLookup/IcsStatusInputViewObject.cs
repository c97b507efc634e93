/*
 * Holds one status entry's code and description, copied at construction, so the dropdown shows the
 * description while queries use the code.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Ics.FindIcsDeclaration.FindStatusLookup
{
	public class IcsStatusInputViewObject
	{
		public string Description { get; }
		public int Code { get; }

		public IcsStatusInputViewObject(IIcsDeclarationStatusLookup icsStatusLookup)
		{
			Code = icsStatusLookup.Code;
			Description = icsStatusLookup.Description;
		}

		public override string ToString()
		{
			return Description;
		}
	}
}
