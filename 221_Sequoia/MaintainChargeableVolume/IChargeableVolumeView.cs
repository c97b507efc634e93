/*
 * Defines the chargeable volume view. It validates, hosts a dimensions grid control, binds to a
 * ChargeableVolumeViewObject, switches between read-only and editable, and implements the
 * window-closing notification interface.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Job.MaintainChargeableVolume
{
    public interface IChargeableVolumeView : IViewInfoProvider, INotifyWindowClosing
    {
        bool Validate();
        void SetPresenter(IChargeableVolumePresenter presenter);
        void HostDimensionsGridControl(object controlToHost);
        void SetBinding(ChargeableVolumeViewObject viewObject);
        void SetEditability(bool isReadOnly);
    }
}
