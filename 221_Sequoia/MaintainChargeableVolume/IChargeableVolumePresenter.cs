/*
 * Defines the modal presenter for editing a chargeable volume. It has settable commands for
 * saving, cancelling, selecting a volume conversion or code, and adding or deleting dimensions. It
 * is given an IChargeableVolume and is told when its host is closing.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Job.MaintainChargeableVolume
{
    public interface IChargeableVolumePresenter: IModalDialogPresenter
    {
        ICommand SaveCommand { get; set; }
        ICommand DialogCancelledCommand { get; set; }
        ICommand VolumeConversionSelectedCommand { get; set; }
        ICommand VolumeCodeSelectedCommand { get; set; }
        ICommand AddDimensionCommand { get; set; }
        ICommand DeleteDimensionCommand { get; set; }

        void SetChargeableVolume(IChargeableVolume chargeableVolume);

        void HostClosing();
    }
}
