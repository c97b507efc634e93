/*
 * Pairs a declaration template lookup with the action key that authorises creating a declaration
 * from it. The constructor stores the template and sets the key through the static
 * GetAuthorisationKey, which callers can also use alone.
 */
using CYRETIX.Sequoia.Client.Interface.Authorisation;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Customs.CDS.AuthorisationProviders
{
	public class CdsTemplateAuthorisationWrapper : IAuthorisationWrapper
	{
		public object ObjectToCreateFrom { get; private set; }
		public string AuthorisationKey { get; private set; }

		public CdsTemplateAuthorisationWrapper(ICdsDeclarationTemplateLookup objectToReturn)
		{
			ObjectToCreateFrom = objectToReturn;
			SetAuthorisationKey(objectToReturn);
		}

		public static string GetAuthorisationKey(ICdsDeclarationTemplateLookup templateToCreateFrom)
		{
			// TemplateType must match exactly; any other value throws ArgumentException, so the
			// constructor throws and no wrapper is made.
			switch (templateToCreateFrom.TemplateType)
			{
				case "IFD":
					return "action://declaration/uk/create/ifd";
				case "SFD":
					return "action://declaration/uk/create/sfd";
				case "ISD":
					return "action://declaration/uk/create/isd";
				// The export template types map to keys under the "live" path segment.
				case "EFD":
					return "action://declaration/uk/create/live/efd";
				case "ESP":
					return "action://declaration/uk/create/live/esp";
				case "ESD":
					return "action://declaration/uk/create/live/esd";
				default:
					throw new System.ArgumentException("templateToCreateFrom");
			}
		}

		private void SetAuthorisationKey(ICdsDeclarationTemplateLookup templateToCreateFrom)
		{
			AuthorisationKey = GetAuthorisationKey(templateToCreateFrom);
		}
	}
}
