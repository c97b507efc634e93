/*
 * Declares the transit editor host window, which attaches its presenter and form caption and
 * validates its input. It takes bindings, and account presenters configured from a Unity container
 * and persistence controller for the movement being edited. It also hosts a consignment list,
 * applies a list builder, adds detail controls, and adds tasks by caption and icon, which it
 * activates by caption.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using System.Windows.Forms;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ncts.NctsTransitEditor
{
    public interface INctsTransitEditorHostView : ISequoiaView, IBaseAsynchronousDataView,
        INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider,
        INctsEditorPresenterView<NctsMovement>
    {
        void SetPresenter(INctsTransitEditorHostPresenter presenter);
        void SetFormCaption(string formCaption);
        bool Validate();
        void SetupBindings(BindingSource bindingSource);
        /// <summary>
        /// The movement being edited is passed alongside the container and persistence controller.
        /// </summary>
        void ConfigureAccountPresenters(IUnityContainer unityContainer,
                                        IPersistenceController persistenceController, NctsMovement recordToEdit);
        void SetConsignmentList(Control viewToDisplay);
        void ApplyListBuilder(IListBuilder listBuilder);
        void AddDetailControl(Control detailControl);
        void AddTask(object controlToHost, string caption, System.Drawing.Image icon);
        void ActivateTask(string taskCaption);
    }
}
