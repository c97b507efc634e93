/*
 * List view contract. The view shows a title with a description, hosts a grid control supplied
 * from outside, and adds toolbar buttons, each running a given command.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Adapters;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Transportation.AirWaybillStock
{
    /// <summary>
    /// Because it extends ISynchronizeInvoke, code on other threads can marshal calls onto the
    /// view's thread through Invoke or BeginInvoke.
    /// </summary>
    public interface IAirWaybillStockListView<TSequoiaEntity> : ISynchronizeInvoke where TSequoiaEntity : ISequoiaEntity
    {
        /// <summary>
        /// The presenter is write-only, so the view can be given its presenter but never hands it
        /// back out.
        /// </summary>
        IAirWaybillStockListPresenter<TSequoiaEntity> Presenter { set; }
        IMenuAdapter ToolbarAdapter { get; }
        void SetTitle(string title, string description);
        void SetListView(Control gridView);
        void AddToolbarButton(string caption, Image image, ICommand commandToExecute);
    }
}
