using System.ComponentModel;
using CYRETIX.Sequoia.Client.Interface.Adapters;
using System.Windows.Forms;
using System.Drawing;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Client.Infrastructure.Views
{
    /// <summary>
    /// Generic interface for Views.
    /// </summary>
    public interface IStaticDataListPresenter<TSequoiaEntity> where TSequoiaEntity : ISequoiaEntity
    {
        /// <summary>
        /// A view held by the presenter.
        /// </summary>
        IStaticDataListView<TSequoiaEntity> View { get; }

        /// <summary>
        /// Command to allow a new item to be created.
        /// </summary>
        ICommand NewItemCommand { get; }

        /// <summary>
        /// Loads the static data list.
        /// </summary>
        void LoadStaticDataList();

        /// <summary>
        /// Command to allow viewing of existing item.
        /// </summary>
        /// <value>The open item command.</value>
        ICommand OpenItemCommand { get; }
        void HostClosed();
    }

    /// <summary>
    /// Generic interface for views.
    /// </summary>
    public interface IStaticDataListView<TSequoiaEntity> : ISynchronizeInvoke where TSequoiaEntity : ISequoiaEntity
    {
        /// <summary>
        /// The controller associated with the current view.
        /// </summary>
        IStaticDataListPresenter<TSequoiaEntity> Presenter { set; }

        /// <summary>
        /// ToolbarButtons adapter for building and removing buttons.
        /// </summary>
        IMenuAdapter ToolbarAdapter { get; }

        /// <summary>
        /// Sets the title of the view.
        /// </summary>
        /// <param name="title">Gets or sets the form textual label.</param>
        /// <param name="description"></param>
        void SetTitle(string title, string description);

        /// <summary>
        /// Sets the Grid control in the form.
        /// </summary>
        /// <param name="gridView">The grid view.</param>
        void SetListView(Control gridView);

        /// <summary>
        /// Adds the toolbar button.
        /// </summary>
        /// <param name="caption">The caption.</param>
        /// <param name="image">The image.</param>
        /// <param name="commandToExecute">The command to execute.</param>
        void AddToolbarButton(string caption, Image image, ICommand commandToExecute);

        /// <summary>
        /// Sets the size of the view.
        /// </summary>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        void SetViewSize(int width, int height);
        void SetViewSize(Size size);
        void ModifyToolbarButton(int buttonIndex, Image glyph);
    }
}
