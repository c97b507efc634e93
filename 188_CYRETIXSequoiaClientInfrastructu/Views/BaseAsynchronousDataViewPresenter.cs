// Written for the build: the base of the client modules' asynchronous editor presenters (the hosts of BaseAsynchronousDataView
// views), which no file of the commit holds; its members are those its subclasses call: base(view, container), the
// PersistenceController they set and read, FetchData they override, and the view's RetryCommand, which clears the error view and
// fetches again.
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views
{
    public abstract class BaseAsynchronousDataViewPresenter : IBaseAsynchronousDataViewPresenter
    {
        private readonly IBaseAsynchronousDataView m_AsynchronousView;

        protected BaseAsynchronousDataViewPresenter(IBaseAsynchronousDataView view, IUnityContainer unityContainer)
        {
            m_AsynchronousView = view;
            RetryCommand = new DelegateCommand<object>(x => Retry());
        }

        public ICommand RetryCommand { get; private set; }

        protected IPersistenceController PersistenceController { get; set; }

        public abstract void FetchData();

        private void Retry()
        {
#pragma warning disable 618
            if (m_AsynchronousView != null)
            {
                m_AsynchronousView.IsError = false;
            }
#pragma warning restore 618

            FetchData();
        }
    }
}
