 /*
  * Shows a summary of one shipment and lets the user open it. The constructor resolves the
  * shipment summary view by name from the Unity container, builds the OpenEntity command and hands
  * itself to the view. SetupPresenter must then be given the shipment before the command runs,
  * because the handler reads the shipment stored there. Running OpenEntity turns that shipment
  * into an identifier and publishes it as an OpenShipmentByIdEvent, so opening the shipment falls
  * to whatever subscribes to that event.
  */
 namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.ShipmentSummary
 {
     using CYRETIX.Sequoia.Client.Infrastructure.Events;
     using CYRETIX.Sequoia.Client.Interface.Services;
     using CYRETIX.Sequoia.Common.Domain.Entities;
     using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
     using CYRETIX.Sequoia.Common.Domain.Factories;
     using CYRETIX.Sequoia.Composite.WinForms.Events;
     using Microsoft.Practices.Composite.Events;
     using Microsoft.Practices.Unity;

     public class JobCostingShipmentEntitySummaryPresenter : IJobCostingEntitySummaryPresenter
     {
         public IJobCostingEntitySummaryView View { get; set; }

         public ICommand OpenEntity { get; set; }

         private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
         private readonly IEventAggregator m_EventAggregator;

         public JobCostingShipmentEntitySummaryPresenter(IDelegateCommandFactory commandFactory,
             IDomainEntitiesProvider domainEntitiesProvider, IEventAggregator eventAggregator, IUnityContainer container)
         {
             m_DomainEntitiesProvider = domainEntitiesProvider;
             m_EventAggregator = eventAggregator;

             // The named registration selects the shipment-specific view. Commands are created
             // before SetPresenter, so OpenEntity already exists when the view receives this
             // presenter.
             this.View = container.Resolve<IJobCostingEntitySummaryView>("jobCostingSummaryView://Shipment");
             this.CreateCommands(commandFactory);
             this.View.SetPresenter(this);
         }

         private IShipment m_Shipment;

         public void SetupPresenter(ISequoiaEntity entityToDisplay)
         {
             // The cast throws InvalidCastException if the entity is not an IShipment.
             this.m_Shipment = (IShipment)entityToDisplay;
             var dataObject = new JobCostingShipmentEntitySummaryViewObject(this.m_Shipment);
             this.View.SetBinding(dataObject);
         }

         private void CreateCommands(IDelegateCommandFactory commandFactory)
         {
             this.OpenEntity =
                 commandFactory.CreateDelegateCommand<object>(this.OpenEntityCommandHandler);
         }

         private void OpenEntityCommandHandler(object obj)
         {
             // The command argument is ignored. The identifier comes from the shipment most
             // recently passed to SetupPresenter.
             this.m_EventAggregator.GetEvent<OpenShipmentByIdEvent>().
                 Publish(
                 this.m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(this.m_Shipment));
         }
     }
 }
