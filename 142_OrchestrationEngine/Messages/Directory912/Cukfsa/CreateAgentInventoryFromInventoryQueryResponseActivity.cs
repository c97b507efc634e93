/*
 * Builds and saves one new agent inventory record from the first consignment of a bound inventory
 * query response, then exposes a summary of the saved record. Execute checks both inputs, opens a
 * persistence manager, and resolves the agent through the badge summary. It then copies
 * consignment fields and looks up reference entities by their codes, saving before the output
 * summary is created. A nested validator adds an error when either input property has no binding,
 * but only for activities that have a parent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using FensaFen.Persistence;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa
{
    using Agent = CYRETIX.Sequoia.BusinessObjectModel.Agent;
	[ActivityValidator(typeof(CreateAgentInventoryFromInventoryQueryResponseActivity.CreateAgentInventoryFromInventoryQueryResponseActivityValidator))]
	public class CreateAgentInventoryFromInventoryQueryResponseActivity : Activity
	{
		/// <summary>
		/// Stored as a dependency property so a workflow binding can supply the response; the
		/// validator below requires such a binding.
		/// </summary>
		public static DependencyProperty InventoryQueryResponseProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<CreateAgentInventoryFromInventoryQueryResponseActivity>(x => x.InventoryQueryResponse), typeof(InventoryQueryResponse), typeof(CreateAgentInventoryFromInventoryQueryResponseActivity));

		[ValidationOption(ValidationOption.Required)]
		public InventoryQueryResponse InventoryQueryResponse
		{
			get { return ((InventoryQueryResponse)(base.GetValue(CreateAgentInventoryFromInventoryQueryResponseActivity.InventoryQueryResponseProperty))); }
			set { base.SetValue(CreateAgentInventoryFromInventoryQueryResponseActivity.InventoryQueryResponseProperty, value); }
		}

		/// <summary>
		/// Like the response, this input must come from a binding; its business object is expected
		/// to be a Badge.
		/// </summary>
		public static DependencyProperty BadgeBusinessObjectSummaryProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<CreateAgentInventoryFromInventoryQueryResponseActivity>(x => x.BadgeBusinessObjectSummary), typeof(BusinessObjectSummary), typeof(CreateAgentInventoryFromInventoryQueryResponseActivity));

		[ValidationOption(ValidationOption.Required)]
		public BusinessObjectSummary BadgeBusinessObjectSummary
		{
			get { return ((BusinessObjectSummary)(base.GetValue(CreateAgentInventoryFromInventoryQueryResponseActivity.BadgeBusinessObjectSummaryProperty))); }
			set { base.SetValue(CreateAgentInventoryFromInventoryQueryResponseActivity.BadgeBusinessObjectSummaryProperty, value); }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private BusinessObjectSummary agentInventorySummary;

		/// <summary>
		/// Only Execute sets this, after SaveChanges, so it stays null until the activity has run
		/// to completion.
		/// </summary>
		public BusinessObjectSummary AgentInventorySummary
		{
			get { return agentInventorySummary; }
			private set
			{
				agentInventorySummary = value;
			}
		}

		public CreateAgentInventoryFromInventoryQueryResponseActivity()
		{
			InitializeComponent();
		}

		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
			// Both inputs are checked before any persistence work begins.
			Check.PropertyNotNull(InventoryQueryResponse, "InventoryQueryResponse");
			Check.PropertyNotNull(BadgeBusinessObjectSummary, "BadgeBusinessObjectSummary");

			PersistenceManager pm = new PersistenceManagerFactory().CreatePersistenceManager();

			var inventory = AgentInventory.Create(pm);

			// The as cast yields null when the summary's object is not a Badge, and that null is
			// still placed in the list passed to the agent query.
			var badge = BadgeBusinessObjectSummary.GetBusinessObject(pm) as Badge;
			var badges = new List<Badge> { badge };
			inventory.Agent = pm.GetEntity<Agent>(AgentQueries.GetAgentsFromBadges(badges));

			// Only the first consignment is read; any further consignments are ignored.
			var response = InventoryQueryResponse.Consignments[0];

			inventory.AirWaybillMaster = response.AirWaybillMaster;
			// Blank or whitespace-only values become null, so "   " trims to "" and is stored as
			// null, while " 123 " is not blank and is stored untrimmed as " 123 ".
			inventory.AirWaybillHouse = string.IsNullOrEmpty(response.AirWaybillHouse) || string.IsNullOrEmpty(response.AirWaybillHouse.Trim()) ? null : response.AirWaybillHouse;

			inventory.AirWaybillPrefix = response.AirWaybillPrefix;
			inventory.AgentReference = response.AgentReference;
			inventory.AirWaybillSplitReference = response.AirWaybillSplitReference;

			inventory.AirCarrier = pm.GetEntity<AirCarrier>(AirCarrierQueries.GetAirCarrierFromCode(response.CarrierCode));

			inventory.CcsCreationTime = response.CcsukCreationDateTime;

			inventory.CustomsStatus = pm.GetEntity<CustomsStatus>(RdbQueryLibrary.GetCustomsStatusByCode(response.CustomsActionCode));
			inventory.CustomsSummaryText = response.CustomsActionText;
			inventory.CustomsSummaryTime = response.LastCustomsActionDateTime;

			inventory.DestinationUnLocation = pm.GetEntity<UnLocation>(UnLocationQueries.GetUnLocationFromIataPortCode(response.DestinationIataCode));

			inventory.FlightDate = response.ArrivalDateTime;
			inventory.FlightNumber = response.FlightNumber;
			inventory.GoodsDescription = response.GoodsDescription;

			// Weight is assigned only when present, so a missing weight leaves the value the new
			// record started with.
			if (response.GrossWeight.HasValue)
				inventory.GrossWeight = (decimal)response.GrossWeight.Value;
			inventory.OriginUnLocation = pm.GetEntity<UnLocation>(UnLocationQueries.GetUnLocationFromIataPortCode(response.OriginIataCode));
			inventory.PiecesExpected = response.NumberOfPiecesExpected;
			// A missing received count is stored as 0, whereas PiecesExpected is copied as given.
			inventory.PiecesRecieved = response.NumberOfPiecesReceived == null ? 0 : (int)response.NumberOfPiecesReceived;
			inventory.ReceiptUnLocation = pm.GetEntity<UnLocation>(UnLocationQueries.GetUnLocationFromIataPortCode(response.AirportOfArrival));
			inventory.SdcCode = pm.GetEntity<SdcCode>(SdcCodeQueries.GetSdcCodeFromCode(response.ShipmentDescriptionCode));
			// The shed is matched on both shed code and location port, so one shed code can
			// resolve to different sheds at different ports.
			inventory.Shed = pm.GetEntity<Shed>(ShedQueries.GetShedByCodeAndIataPort(response.ShedCode, response.LocationIataCode));
			inventory.Status1Set = response.Status1DateTime;

			inventory.IsPreArrival = response.IsPreArrival;

			// Saving comes before the summary is built, so the summary describes the stored
			// record.
			pm.SaveChanges();

			AgentInventorySummary = BusinessObjectSummary.Create(inventory);

			// All work finishes within Execute, so the activity closes at once.
			return ActivityExecutionStatus.Closed;
		}

		[DebuggerNonUserCode]
		private void InitializeComponent()
		{
			Name = "CreateAgentInventoryFromInventoryQueryResponseActivity";
		}

		private class CreateAgentInventoryFromInventoryQueryResponseActivityValidator : ActivityValidator
		{
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				CreateAgentInventoryFromInventoryQueryResponseActivity activity = obj as CreateAgentInventoryFromInventoryQueryResponseActivity;

				// An object of the wrong type throws instead of adding a validation error.
				if (activity == null)
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
							obj.GetType(), typeof(CreateAgentInventoryFromInventoryQueryResponseActivity)));

				var errors = base.ValidateProperties(manager, obj);

				// Binding checks run only when the activity has a parent; a parentless activity
				// gets just the base validation errors.
				if (activity.Parent != null)
				{
					CheckInventoryQueryResponse(activity, errors);
					CheckBadgeBusinessObjectSummary(activity, errors);
				}

				return errors;
			}

			private static void CheckInventoryQueryResponse(CreateAgentInventoryFromInventoryQueryResponseActivity activity, ValidationErrorCollection errors)
			{
				// Only a binding satisfies this check; a value assigned directly to the property
				// still produces error 5001, raised as an error rather than a warning.
				if (activity.GetBinding(CreateAgentInventoryFromInventoryQueryResponseActivity.InventoryQueryResponseProperty) == null)
				{
					var propertyName = activity.GetMemberName(x => x.InventoryQueryResponse);
					var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName), 5001, false, propertyName);
					errors.Add(error);
				}
			}

			private static void CheckBadgeBusinessObjectSummary(CreateAgentInventoryFromInventoryQueryResponseActivity activity, ValidationErrorCollection errors)
			{
				// Same rule as for the response: without a binding on the badge summary, error
				// 5001 is added against that property name.
				if (activity.GetBinding(CreateAgentInventoryFromInventoryQueryResponseActivity.BadgeBusinessObjectSummaryProperty) == null)
				{
					var propertyName = activity.GetMemberName(x => x.BadgeBusinessObjectSummary);
					var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName), 5001, false, propertyName);
					errors.Add(error);
				}
			}
		}
	}
}
