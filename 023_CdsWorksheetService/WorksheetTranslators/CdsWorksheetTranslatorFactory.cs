/*
 * Resolves worksheet translators from the Unity container by registration name, upper-casing the
 * requested name first so that "xml" and "Xml" resolve the same named registration.
 */
namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators
{
	using CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces;
	using Microsoft.Practices.Unity;

	public class CdsWorksheetTranslatorFactory : ICdsWorksheetTranslatorFactory
	{
		private readonly IUnityContainer m_Container;

		public CdsWorksheetTranslatorFactory(IUnityContainer container)
		{
			m_Container = container;
		}

		public ICdsWorksheetTranslator GetTranslator(string translatorName)
		{
			return m_Container.Resolve<ICdsWorksheetTranslator>(translatorName.ToUpper());
		}
	}
}
