/*
 * Lets a view-model choose a commodity code from a customs tariff dialog and writes the chosen
 * code into a string display property found by reflection. Each command resolves a fresh dialog
 * presenter from the Unity container, seeds it with the lookup text and shows it modally. The
 * property changes only when the dialog closes with OK and returns a row carrying a non-empty
 * commodity code. Nothing subscribes to the object's events, so TearDown only drops the reference.
 */
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup
{
    public class SequoiaEntityCommodityCodeLookupManager : ISequoiaEntityCommodityCodeLookupManager
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly IModalDialogService m_ModalDialogService;
        private INotifyPropertyChanged m_ObjectToManage;
        private PropertyInfo m_CommodityCodeDisplayProperty;

        public SequoiaEntityCommodityCodeLookupManager(IUnityContainer unityContainer, IModalDialogService modalDialogService)
        {
            m_UnityContainer = unityContainer;
            m_ModalDialogService = modalDialogService;
        }

        public void Setup(INotifyPropertyChanged objectToManage, string commodityCodeDisplayPropertyName)
        {
            m_ObjectToManage = objectToManage;
            // If more than one public instance property shares the name, GetTopmostProperty picks
            // the one declared on the runtime type.
            m_CommodityCodeDisplayProperty = GetTopmostProperty(commodityCodeDisplayPropertyName);
        }

        private PropertyInfo GetTopmostProperty(string propertyName)
        {
            return m_ObjectToManage.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Count(x => x.Name == propertyName) > 1
                       ? m_ObjectToManage.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                       : m_ObjectToManage.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
        }

        public void LookupCommodityCodeCommandHandler(object obj)
        {
            // A non-string command argument opens the dialog with empty search text.
            var lookupText = obj is string ? (string)obj : string.Empty;

            ICustomsTariffDialogPresenter customsTarriffDialogPresenter = m_UnityContainer.Resolve<ICustomsTariffDialogPresenter>();
            customsTarriffDialogPresenter.SetupDialogPresenter(lookupText);

            object tarriffBrowserRow;
            // Any result other than OK, such as a cancel, leaves the property unchanged.
            if (m_ModalDialogService.ShowDialog(customsTarriffDialogPresenter, out tarriffBrowserRow) != MessageDialogResult.Ok)
                return;

            var tarriffBrowserRowToConvert = tarriffBrowserRow as ITariffBrowserRow;
            // A row of another type, or one without a commodity code, is ignored, so an existing
            // code is never overwritten with empty text.
            if (tarriffBrowserRowToConvert == null || string.IsNullOrEmpty(tarriffBrowserRowToConvert.CommodityCode))
                return;

            m_CommodityCodeDisplayProperty.SetValue(m_ObjectToManage, tarriffBrowserRowToConvert.CommodityCode, null);
        }

        public void TearDown()
        {
            m_ObjectToManage = null;
        }
    }
}
