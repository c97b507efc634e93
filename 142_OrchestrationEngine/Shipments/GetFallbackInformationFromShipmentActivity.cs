using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments
{
	/// <summary>
	/// The get fallback information from shipment activity returns the airline fallback agent, badge details and whether this shipment requires a mucr closure
	/// </summary>
	[ActivityValidator(typeof(GetFallbackInformationFromShipmentActivity.GetFallbackInformationFromShipmentActivityValidator))]
	public class GetFallbackInformationFromShipmentActivity : Activity
	{
		[NonSerialized]
		private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// The shipment summary property
		/// </summary>
		public static readonly DependencyProperty ShipmentSummaryProperty = DependencyProperty.Register("ShipmentSummary", typeof(BusinessObjectSummary), typeof(GetFallbackInformationFromShipmentActivity));

		/// <summary>
		/// Gets or sets the ShipmentSummary.
		/// </summary>
		public BusinessObjectSummary ShipmentSummary
		{
			get { return (BusinessObjectSummary)base.GetValue(ShipmentSummaryProperty); }
			set { base.SetValue(ShipmentSummaryProperty, value); }
		}

		/// <summary>
		/// Gets the airline fallback status.
		/// </summary>
		/// <value>The airline fallback status.</value>
		public AirlineFallbackStatus AirlineFallbackStatus { get; private set; }

		/// <summary>
		/// Gets a value indicating whether this instance is mucr close required.
		/// </summary>
		/// <value><c>true</c> if this instance is mucr close required; otherwise, <c>false</c>.</value>
		public bool IsMucrCloseRequired { get; private set; }

		/// <summary>
		/// Gets a value indicating whether this instance is cuk G2G required.
		/// </summary>
		/// <value><c>true</c> if this instance is cuk G2G required; otherwise, <c>false</c>.</value>
		public bool CanCukG2GMessageBeSent { get; private set; }

		/// <summary>
		/// Gets the badge.
		/// </summary>
		/// <value>The badge.</value>
		public BusinessObjectSummary BadgeSummary { get; private set; }

		/// <summary>
		/// Gets the badge code.
		/// </summary>
		/// <value>The badge code.</value>
		public string SenderBadgeCode { get; private set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="GetFallbackInformationFromShipmentActivity"/> class.
		/// </summary>
		public GetFallbackInformationFromShipmentActivity()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Executes the specified execution context.
		/// </summary>
		/// <param name="executionContext">The execution context.</param>
		/// <returns></returns>
		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
			Check.PropertyNotNull(ShipmentSummary, "ShipmentSummary");

			AirlineFallbackStatus = AirlineFallbackStatus.Disabled;

			var persistenceManagerFactory = new PersistenceManagerFactory();
			var manager = persistenceManagerFactory.CreatePersistenceManager();
			var shipment = ShipmentSummary.GetBusinessObject(manager) as Shipment;
			Check.ValidBusinessObject(shipment);

			//Check the shipment is an Air Export shipment
			if (shipment.ShipmentType != ShipmentTypeDataRow.AirExport(manager))
			{
				return ActivityExecutionStatus.Closed;
			}

			var client = executionContext.GetService<IServiceClientFactory>();
			var ccsukConficurationService = client.GetServiceClient<ICcsukConfigurationServiceClient>();

			Logger.Debug(x => x.Message("Determining if Airline Fallback is enabled"));
			if (!ccsukConficurationService.GetIsAirlineExportFallbackEnabled())
			{
				return ActivityExecutionStatus.Closed;
			}
			AirlineFallbackStatus = AirlineFallbackStatus.Enabled;

			var associatedDeclarations = 
				shipment.JobHeaders.SelectMany(job => job.Declarations, (job, declaration) => new {job, declaration})
				.Where(
					d => !shipment.IsDeleted
						&& !d.job.IsDeleted
						&& !d.declaration.IsDeleted
						&& d.declaration.DeclarationType != DeclarationTypeDataRow.ESD(manager))
				.Select(d => d.declaration)
				.ToArray();

			IsMucrCloseRequired = associatedDeclarations.Any();

			DetermineBadgeDetails(manager, associatedDeclarations);
			DetermineCukG2GMessageRequirement(shipment);

			return ActivityExecutionStatus.Closed;
		}

		private void DetermineBadgeDetails(PersistenceManager manager, IEnumerable<Declaration> associatedDeclarations)
		{
			var ccsukBadgeByGatewayQuery = BadgeQueries.GetBadgesByProcess("AssociationMessaging");
			var ccsukBadge = manager.GetEntity<Badge>(ccsukBadgeByGatewayQuery);

			if (!ccsukBadge.IsBusinessObjectNull())
			{
				if (ccsukBadge.BadgeGateways.Any(x => x.Gateway.GatewayName.Equals("ccsuk", StringComparison.CurrentCultureIgnoreCase)))
				{
					SetPropertiesFromBadge(ccsukBadge);
					return;
				}
			}

			var ccsukBadges = manager.GetEntities<Badge>(BadgeQueries.GetAgentBadgeByGateway("ccsuk"));

			if (!ccsukBadges.Any())
			{
				Logger.Debug(x => x.Message("System has no CCSUK badges"));
				return;
			}

			var badgeToUse = associatedDeclarations
				.Where(associatedDeclaration => associatedDeclaration.DeclarationType != DeclarationTypeDataRow.OLE(manager))
				.Where(associatedDeclaration => ccsukBadges.Contains(associatedDeclaration.SadHeader.Badge))
				.Select(associatedDeclaration => associatedDeclaration.SadHeader.Badge)
				.DefaultIfEmpty(manager.GetNullEntity<Badge>()).FirstOrDefault();

			SetPropertiesFromBadge(badgeToUse.IsBusinessObjectNull() ? ccsukBadges[0] : badgeToUse);
		}

		private void SetPropertiesFromBadge(Badge badgeToUse)
		{
			SenderBadgeCode = badgeToUse.Role + badgeToUse.UnLocation.ChiefCode;
			BadgeSummary = BusinessObjectSummary.Create(badgeToUse);

			Logger.Debug(x => x.Message("Using Badge [{0}] for association messaging and CUKG2G", SenderBadgeCode));
		}

		private void DetermineCukG2GMessageRequirement(Shipment shipment)
		{
			if (BadgeSummary == null)
			{
				Logger.Debug(x => x.Message("System has no CCSUK badge to use - CUKG2G message not required"));
				CanCukG2GMessageBeSent = false;
				return;
			}

			var organisation = shipment.PersistenceManager
				.GetEntity<Organisation>(new RdbQuery(typeof(Organisation)));

			if (organisation.AirExportFallbackAgentType == 2)
			{
				Logger.Debug(x => x.Message("Organisation is set as Fallback Agent Type 2 - CUKG2G message required"));
				CanCukG2GMessageBeSent = true;
			}
			else
			{
				if (IsMucrCloseRequired)
				{
					CanCukG2GMessageBeSent = true;
				}
				else
				{
					Logger.Debug(x => x.Message("Checking for any Jobs with Customs Authorisation Reference"));
					CanCukG2GMessageBeSent = shipment.JobHeaders.Where(job => !job.IsDeleted && !string.IsNullOrEmpty(job.CustomsAuthorisationReference)).Any();
				}
				
				Logger.Debug(x => x.Message("CUKG2G message will be required: [{0}]", CanCukG2GMessageBeSent));
			}
		}
		
		/// <summary>
		/// Checks the shipment summary.
		/// </summary>
		/// <param name="activity">The activity.</param>
		/// <param name="errors">The errors.</param>
		private static void CheckShipmentSummary(GetFallbackInformationFromShipmentActivity activity, ValidationErrorCollection errors)
		{
			if (activity.ShipmentSummary == null && activity.GetBinding(ShipmentSummaryProperty) == null)
			{
				var name = activity.GetMemberName(x => x.ShipmentSummary);
				var @error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001, false, name);
				errors.Add(@error);
			}
		}
		
		private class GetFallbackInformationFromShipmentActivityValidator : ActivityValidator
		{
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				var activity = obj as GetFallbackInformationFromShipmentActivity;
				if (activity == null)
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetFallbackInformationFromShipmentActivity)));

				ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

				if (activity.Parent != null)
				{
					CheckShipmentSummary(activity, errors);
				}

				return errors;
			}
		}

		/// <summary>
		/// Initializes the component.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.CodeDom.Compiler.GeneratedCode("", "")]
		private void InitializeComponent()
		{
			this.Name = "GetFallbackInformationFromShipmentActivity";
		}
	}
}
