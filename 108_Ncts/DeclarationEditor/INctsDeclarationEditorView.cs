/*
 * Contract for the declaration editor window. Its presenter is attached through SetPresenter, and
 * the view receives binding sources for the declaration, header and items, and list builders for
 * the declaration, header, security and item lists. It also receives grids keyed by grid type,
 * party controls keyed by party type and a routing panel control. OnPresenterReady signals that
 * the presenter has finished its setup, and SetViewState switches the editing state.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.Notification;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor
{
    public interface INctsDeclarationEditorView : ISequoiaView, IBaseAsynchronousDataView, INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider, INctsEditorPresenterView<NctsDeclaration>
    {
        INotificationManager ValidationNotification { get; }
        void SetPresenter(INctsDeclarationEditorPresenter presenter);
        void SetFormCaption(string formCaption);
        bool Validate();
        void SetupBindings(BindingSource declarationBindingSource, BindingSource headerBindingSource, BindingSource itemBindingSource);
        void ApplyDeclarationListBuilder(IListBuilder listBuilder);
        void ApplyHeaderListBuilder(IListBuilder listBuilder);
        void ApplySecurityListBuilder(IListBuilder listBuilder);
        void ApplyItemListBuilder(IListBuilder listBuilder);
        void AddGrid(Control control, NctsDeclarationGridType gridType);
        void OnPresenterReady();
        void SetViewState(NctsDeclarationViewState viewState);
        void HostParty(Control control, NctsPartyTypeEnum partyType);
        void SetRoutingPanelControl(Control control);
    }
}
