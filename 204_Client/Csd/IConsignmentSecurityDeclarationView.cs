using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Transportation.Csd
{
    /// <summary>
    /// Interface which defines the <see cref="ConsignmentSecurityDeclarationView"/>
    /// </summary>
    public interface IConsignmentSecurityDeclarationView : INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider, IBaseAsynchronousDataView, ISequoiaView, System.ComponentModel.ISynchronizeInvoke
    {
        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <param name="presenter">The presenter.</param>
        void SetPresenter(IConsignmentSecurityDeclarationPresenter presenter);

        /// <summary>
        /// Hosts the screening method control.
        /// </summary>
        /// <param name="controlToHost">The control to host.</param>
        void HostScreeningMethodControl(object controlToHost);

        /// <summary>
        /// Hosts the other related entities control.
        /// </summary>
        /// <param name="controlToHost">The control to host.</param>
        void HostOtherRelatedEntitiesControl(object controlToHost);

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <returns></returns>
        bool Validate();
    }
}
