/*
 * View contract for the shipment finalise editor, bound through SetBindingSource and a list
 * builder. The three SetEditorFor methods set it up for air, ocean or road, and
 * ToggleShedReadOnlyStatus switches the shed field between read-only and editable.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Core.FinaliseShipment
{
    public interface IFinaliseShipmentEditor : IViewInfoProvider
    {
        IFinaliseShipmentPresenter Presenter { get; set; }
        void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController);
        void ApplyListBuilder(IListBuilder listBuilder);
        void SetEditorForAir();
        void SetEditorForOcean();
        void SetEditorForRoad();
        void ToggleShedReadOnlyStatus(bool setReadOnly);
        bool Validate();
    }
}
