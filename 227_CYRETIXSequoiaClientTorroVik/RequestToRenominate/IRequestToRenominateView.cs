/*
 * View contract for the renominate page: it holds its presenter, is bound to one agent inventory
 * record and reports whether its input is valid.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Views;


namespace CYRETIX.Sequoia.Client.TorroVik.RequestToRenominate
{
    public interface IRequestToRenominateView : ISequoiaView
    {
        IRequestToRenominatePresenter Presenter { get; set; }

        bool Validate();

        /// <param name="agentInventory">The entity to be viewed</param>
        void SetBindingObject(AgentInventory agentInventory);
    }
}
