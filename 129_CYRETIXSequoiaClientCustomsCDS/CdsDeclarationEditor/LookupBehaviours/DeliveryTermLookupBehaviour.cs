/*
 * Backs a lookup command that fills the delivery terms on the declaration header from the CDS
 * delivery term list. The command is built directly in the constructor and calls HandleLookup with
 * the typed filter and the header view object set through SetViewObject.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.LookupBehaviours
{
    public class DeliveryTermLookupBehaviour : ILookupBehaviour<CdsDeclarationViewObject>
    {
        #region Instance Fields

        private readonly ILookupHandler m_LookupHandler;
        private CdsDeclarationViewObject m_HeaderViewObject;


        #endregion

        #region Properties

        /// <summary>
        /// Unlike most behaviours here, this property has a public setter, so the command built in
        /// the constructor can be replaced.
        /// </summary>
        public ICommand LookupCommand { get; set; }

        #endregion

        #region Constructors
        public DeliveryTermLookupBehaviour(IDelegateCommandFactory commandFactory, ILookupHandler lookupHandler)
        {
            m_LookupHandler = lookupHandler;
            LookupCommand = commandFactory.CreateDelegateCommand<string>(HandleLookup);
        }        
        #endregion

        #region Private Methods

        private void HandleLookup(string filter)
        {
            // Writes into the header property DeliveryTerms, using the Code field of the lookup
            // entry.
            m_LookupHandler.HandleLookup<ICdsDeliveryTermLookup>(filter, m_HeaderViewObject, "DeliveryTerms", "Code");
        }
        public void SetViewObject(CdsDeclarationViewObject headerViewObject)
        {
            m_HeaderViewObject = headerViewObject;
        }
        #endregion
    }
}
