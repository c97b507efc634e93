// Written for the build: the contracts of the air waybill editor that ExportModule registers and ExportModuleController opens
// (presenter, WinForms hosting view, the WPF view it hosts, the lookup controller), with the members they call on each other,
// and the two enums naming the FWB data blocks (the ones the hosting view's menu shows, and where the view model finds them).
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.ViewModel;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill
{
    public interface IAirwayBillMvvmView
    {
        AirWaybillViewModel ViewModel { get; }
    }

    public interface IAirwayBillWinformsHostingView : IBaseAsynchronousDataView, ISequoiaView
    {
        void HostControl(IAirwayBillMvvmView control, IAirwayBillPresenter presenter);
    }

    public interface IAirwayBillPresenter : IBaseAsynchronousDataViewPresenter
    {
        IAirwayBillWinformsHostingView View { get; }
        ICommand ShowFwbDetailCommand { get; }
        ICommand DeleteCommand { get; }
        ICommand SaveCommand { get; }
        ICommand PrintCommand { get; }
        ICommand GeneratePdfCommand { get; }
        ICommand OpenBarcodeLabelCommand { get; }
        ICommand OpenConsignmentSecurityDeclarationCommand { get; }

        void Open(IEntityIdentifier entityIdentifier, AirWaybillType airWaybillType);
        void HookUpDimensionFormatter(IEntityIdentifier parentIdentifier);
        void UpdateSendFwbStatus(bool send);
        void HostClosed();
        void HostClosing(ref bool cancel);
    }

    public interface IAirwayBillLookupController
    {
        void HookUpToAirWayBillViewModel(AirWaybillViewModel viewModel);
        void HookUpDimensionFormatter(IEntityIdentifier parentIdentifier);
    }
}

namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model
{
    public enum ShowFwbType
    {
        Shipper,
        Consignee,
        AccountingInformation,
        AlsoNotify,
        OtherServiceInformation,
        SpecialServiceRequest,
        IssuingCarrierAgentDetail
    }

    public enum FwbDataPlaceHolder
    {
        Unknown,
        Shipper,
        Consignee,
        AccountingInformation,
        HandlingInformation,
        RatingDetail,
        IssuingCarrierAgentDetail
    }
}
