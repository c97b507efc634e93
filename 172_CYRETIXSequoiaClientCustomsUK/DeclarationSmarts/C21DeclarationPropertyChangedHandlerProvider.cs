/*
 * Supplies the handlers that react to property changes on C21 declarations. It resolves three
 * named registrations from the Unity container, one each for CPC AI statements, CPC documents and
 * CPC warehouse premises.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationSmarts
{
    public class C21DeclarationPropertyChangedHandlerProvider: IDeclarationPropertyChangedHandlerProvider
    {
        private readonly IUnityContainer m_UnityContainer;

        public C21DeclarationPropertyChangedHandlerProvider(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// This is an iterator, so each Resolve runs only when the consumer enumerates that far.
        /// The yield order is the order the handlers run in.
        /// </summary>
        public IEnumerable<IDeclarationPropertyChangedHandler> GetHandlers()
        {
            yield return m_UnityContainer.Resolve<IDeclarationPropertyChangedHandler>(DeclarationSmartsConstants.C21DeclarationCpcAiStatementsPropertyChangedHandler);
            yield return m_UnityContainer.Resolve<IDeclarationPropertyChangedHandler>(DeclarationSmartsConstants.C21DeclarationCpcDocumentsPropertyChangedHandler);
            yield return m_UnityContainer.Resolve<IDeclarationPropertyChangedHandler>(DeclarationSmartsConstants.C21DeclarationCpcWarehousePremisesPropertyChangedHandler);
        }
    }
}
