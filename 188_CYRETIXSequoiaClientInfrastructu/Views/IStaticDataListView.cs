/*
 * Declares a view listing static data entities of one type. Because it extends ISynchronizeInvoke,
 * callers can marshal calls onto the view's thread. The presenter is set through a write-only
 * property. The view takes a title, a grid control, command-bound toolbar buttons and a size given
 * as width and height or as a Size.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views
{
    using System.ComponentModel;
    using System.Drawing;
    using CYRETIX.Sequoia.Client.Interface.Adapters;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using Control = System.Windows.Forms.Control;
    using FensaFen.Persistence;
    
    /// <summary>
    /// Defines a contract for a View for managing static data.
    /// </summary>
    public interface IStaticDataListView<TEntity> : ISynchronizeInvoke where TEntity : Entity
    {
        IStaticDataListPresenter<TEntity> Presenter { set; }
        IMenuAdapter ToolbarAdapter { get; }
        void SetTitle(string title, string description);
        void SetListView(Control gridView);
        void AddToolbarButton(string caption, Image image, ICommand commandToExecute);
        void SetViewSize(int width, int height);
        void SetViewSize(Size size);
    }
}
