/*
 * Declares the view for CFSP warehouse defaults. Through ISynchronizeInvoke, callers can marshal
 * work onto its thread. It binds a view object, validates, toggles the warehouse site controls and
 * hosts a branch-references grid.
 */
using System.ComponentModel;
using System.Windows.Forms;

using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.CfspWarehouseDefault
{
    public interface ICfspDefaultsView : IBaseAsynchronousDataView, ISynchronizeInvoke
    {
        void SetPresenter(ICfspDefaultsPresenter presenter);
        void SetDataSource(CfspDefaultsViewObject viewObject);
        void ToggleWarehouseSite(bool isEnabled);
        bool Validate();
        void SetBranchReferencesGridControl(Control gridControl);
    }
}
