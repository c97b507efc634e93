/*
 * Declares three parallel presenter and view contract pairs, one each for air, ocean and road
 * export job details, with identical members. Each presenter extends the job detail and
 * asynchronous data view presenter contracts and adds commands for origin and destination lookups,
 * viewing the consignee, consignor and customer, and editing dimensions. Each view holds its
 * presenter, takes a binding source together with a persistence controller, builds its user
 * controls from a Unity container, sets a named control read-only, applies a list builder,
 * captions the dimensions link and is told when its host closes.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;

// Written for the build: the contracts of the export job detail presenters and views (air, ocean, road) that
// ExportModule registers, with the members the presenters and views call on each other.
namespace CYRETIX.Sequoia.Client.Export.JobEditor
{
    public interface IExportAirJobDetailPresenter : IJobDetailPresenter, IBaseAsynchronousDataViewPresenter
    {
        ICommand LookupOriginCommand { get; }
        ICommand LookupDestinationCommand { get; }
        ICommand ViewConsigneeCommand { get; }
        ICommand ViewConsignorCommand { get; }
        ICommand ViewCustomerCommand { get; }
        ICommand EditDimensionsCommand { get; }
    }

    public interface IExportAirJobDetailView : IBaseAsynchronousDataView
    {
        IExportAirJobDetailPresenter Presenter { get; set; }

        /// <summary>
        /// The persistence controller travels with the binding source, so each view gets both in
        /// one call.
        /// </summary>
        void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController);
        void ConfigureUserControls(IUnityContainer unityContainer, IPersistenceController persistenceController);
        /// <summary>
        /// Controls are addressed by a name string, so a misspelt name is not caught at compile
        /// time.
        /// </summary>
        void SetControlReadOnly(string objectNameToSetReadOnlyStatus, bool setReadOnly);
        void ApplyListBuilder(IListBuilder listBuilder);
        void AddCommunityTransitCodeIfMissing(CommunityTransit communityTransit);
        void SetDimensionsHyperLinkCaption(string caption);
        void HostClosed();
    }

    /// <summary>
    /// Same members as the air presenter contract, kept as a distinct type per mode.
    /// </summary>
    public interface IExportOceanJobDetailPresenter : IJobDetailPresenter, IBaseAsynchronousDataViewPresenter
    {
        ICommand LookupOriginCommand { get; }
        ICommand LookupDestinationCommand { get; }
        ICommand ViewConsigneeCommand { get; }
        ICommand ViewConsignorCommand { get; }
        ICommand ViewCustomerCommand { get; }
        ICommand EditDimensionsCommand { get; }
    }

    /// <summary>
    /// Mirrors the air view contract member for member.
    /// </summary>
    public interface IExportOceanJobDetailView : IBaseAsynchronousDataView
    {
        IExportOceanJobDetailPresenter Presenter { get; set; }

        void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController);
        void ConfigureUserControls(IUnityContainer unityContainer, IPersistenceController persistenceController);
        void SetControlReadOnly(string objectNameToSetReadOnlyStatus, bool setReadOnly);
        void ApplyListBuilder(IListBuilder listBuilder);
        void AddCommunityTransitCodeIfMissing(CommunityTransit communityTransit);
        void SetDimensionsHyperLinkCaption(string caption);
        void HostClosed();
    }

    /// <summary>
    /// Same members again, as the road mode's own type.
    /// </summary>
    public interface IExportRoadJobDetailPresenter : IJobDetailPresenter, IBaseAsynchronousDataViewPresenter
    {
        ICommand LookupOriginCommand { get; }
        ICommand LookupDestinationCommand { get; }
        ICommand ViewConsigneeCommand { get; }
        ICommand ViewConsignorCommand { get; }
        ICommand ViewCustomerCommand { get; }
        ICommand EditDimensionsCommand { get; }
    }

    /// <summary>
    /// Mirrors the air view contract for the road mode.
    /// </summary>
    public interface IExportRoadJobDetailView : IBaseAsynchronousDataView
    {
        IExportRoadJobDetailPresenter Presenter { get; set; }

        void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController);
        void ConfigureUserControls(IUnityContainer unityContainer, IPersistenceController persistenceController);
        void SetControlReadOnly(string objectNameToSetReadOnlyStatus, bool setReadOnly);
        void ApplyListBuilder(IListBuilder listBuilder);
        void AddCommunityTransitCodeIfMissing(CommunityTransit communityTransit);
        void SetDimensionsHyperLinkCaption(string caption);
        void HostClosed();
    }
}
