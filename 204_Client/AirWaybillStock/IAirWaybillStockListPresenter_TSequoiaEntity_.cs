/*
 * Presenter contract for a list screen over TSequoiaEntity items. It exposes the view, a
 * static-data load, a closed hook and a new-item command.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Transportation.AirWaybillStock
{
    public interface IAirWaybillStockListPresenter<TSequoiaEntity> where TSequoiaEntity : ISequoiaEntity
    {
        IAirWaybillStockListView<TSequoiaEntity> View { get; }

        void LoadStaticDataList();

        void HostClosed();

        ICommand NewItemCommand { get; }
    }
}
