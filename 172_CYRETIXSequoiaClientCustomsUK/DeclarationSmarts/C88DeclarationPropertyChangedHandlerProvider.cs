/*
 * Supplies the handlers that react to property changes on C88 declarations by resolving eight
 * named registrations from the Unity container. They cover CPC-driven AI statements, documents,
 * supervising office and warehouse premises, plus invoice currency, invoice amount, valuation
 * adjustment code and consignee party. DeclarationPropertyChangedController asks the container for
 * a provider under the declaration type name and then filters the handlers it gets by property
 * name.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationSmarts
{
    public class C88DeclarationPropertyChangedHandlerProvider : IDeclarationPropertyChangedHandlerProvider
    {
        private readonly IUnityContainer m_UnityContainer;

        public C88DeclarationPropertyChangedHandlerProvider(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// Resolution is deferred to enumeration, so an unregistered name fails inside the
        /// consumer's loop rather than here. Every fresh enumeration resolves all eight again.
        /// </summary>
        public IEnumerable<IDeclarationPropertyChangedHandler> GetHandlers()
        {
            yield return m_UnityContainer.Resolve<IDeclarationPropertyChangedHandler>(DeclarationSmartsConstants.C88DeclarationCpcAiStatementsPropertyChangedHandler);
            yield return m_UnityContainer.Resolve<IDeclarationPropertyChangedHandler>(DeclarationSmartsConstants.C88DeclarationCpcDocumentsPropertyChangedHandler);
            yield return m_UnityContainer.Resolve<IDeclarationPropertyChangedHandler>(DeclarationSmartsConstants.C88DeclarationCpcQuasalixSupervisorOfficePropertyChangedHandler);
            yield return m_UnityContainer.Resolve<IDeclarationPropertyChangedHandler>(DeclarationSmartsConstants.C88DeclarationInvoiceCurrencyCodePropertyChangedHandler);
            yield return m_UnityContainer.Resolve<IDeclarationPropertyChangedHandler>(DeclarationSmartsConstants.C88DeclarationInvoiceAmountPropertyChangedHandler);
            yield return m_UnityContainer.Resolve<IDeclarationPropertyChangedHandler>(DeclarationSmartsConstants.C88DeclarationValuationAdjustmentCodePropertyChangedHandler);
            yield return m_UnityContainer.Resolve<IDeclarationPropertyChangedHandler>(DeclarationSmartsConstants.C88DeclarationConsigneePartyPropertyChangedHandler);
            yield return m_UnityContainer.Resolve<IDeclarationPropertyChangedHandler>(DeclarationSmartsConstants.C88DeclarationCpcWarehousePremisesPropertyChangedHandler);
        }
    }
}
