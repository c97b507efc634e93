#pragma warning disable 1591

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.Design.Serialization;
	using System.Diagnostics;
	using System.Linq;
	using System.Reflection;
	using System.Workflow.ComponentModel;
	using System.Workflow.ComponentModel.Compiler;
	using System.Workflow.ComponentModel.Design;
	using System.Workflow.ComponentModel.Serialization;
	using System.Workflow.Runtime;
	using CYRETIX.Common;
	using CYRETIX.Common.Logging;
	using CYRETIX.Sequoia.BusinessObjectModel;
	using CYRETIX.Sequoia.BusinessObjectModel.Factory;
	using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
	using CYRETIX.Sequoia.Common.Resources;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;

	[ActivityValidator(typeof (GetBadgeFromShipmentForMessagesActivity.GetBadgeFromShipmentForMessagesActivityValidator))]
	public class GetBadgeFromShipmentForMessagesActivity : Activity {
		public static readonly DependencyProperty UserIdProperty = DependencyProperty.Register(Utilities.GetMemberName<GetBadgeFromShipmentForMessagesActivity>(x => x.UserId), typeof(Guid),
		                                                                              typeof(GetBadgeFromShipmentForMessagesActivity));

		[NonSerialized] private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

		public GetBadgeFromShipmentForMessagesActivity() {
			this.InitializeComponent();
		}

		public Guid UserId {
			get { return ((Guid)(base.GetValue(GetBadgeFromShipmentForMessagesActivity.UserIdProperty))); }
			set { base.SetValue(GetBadgeFromShipmentForMessagesActivity.UserIdProperty, value); }
		}

		public static readonly DependencyProperty ShipmentSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<GetBadgeFromShipmentForMessagesActivity>(x => x.ShipmentSummary),
		                                                                                       typeof(BusinessObjectSummary), typeof(GetBadgeFromShipmentForMessagesActivity));

		public BusinessObjectSummary ShipmentSummary {
			get { return ((BusinessObjectSummary)(base.GetValue(GetBadgeFromShipmentForMessagesActivity.ShipmentSummaryProperty))); }
			set { base.SetValue(GetBadgeFromShipmentForMessagesActivity.ShipmentSummaryProperty, value); }
		}

		private string badgeCode;

		public string BadgeCode {
			get { return this.badgeCode; }
			private set { this.badgeCode = value; }
		}

		private string gatewayName;

		public string GatewayName {
			get { return this.gatewayName; }
			private set { this.gatewayName = value; }
		}

		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext) {
			Guard.Check.PropertyNotEmptyGuid(this.UserId, this.GetMemberName(x => x.UserId));
			Guard.Check.PropertyNotNull(this.ShipmentSummary, this.GetMemberName(x => x.ShipmentSummary));

			try {
				Logger.Debug("About to create persistence manager connection");
				var pm = new PersistenceManagerFactory().CreatePersistenceManager();

				Logger.Debug("About to get shipment business object");
				var shipment = this.ShipmentSummary.GetBusinessObject(pm) as Shipment;
				Guard.Check.ValidBusinessObject(shipment);

				var user = pm.GetEntity<User>(new PrimaryKey(typeof (User), this.UserId));
				if(user.IsBusinessObjectNull()) {
					throw new InvalidOperationException("Unable to determine User");
				}

				var query = shipment.ShipmentType == ShipmentType.AirExport(pm)
				            	? BadgeQueries.GetAllExportAirCodesQuery(user)
				            	: BadgeQueries.GetAllExportOceanCodesQuery(user);

				var availableGateways = pm.GetEntities<Badge>(query);

				var gateway = GetGatewayToUseFromConfiguredBadges(shipment, availableGateways);
				if(gateway.IsBusinessObjectNull()) {
					throw new InvalidOperationException("Unable to determine Gateway");
				}

				var badge =
					(from badgeGateway in gateway.BadgeGateways
					 join p in availableGateways
					 	on badgeGateway.Badge.BadgeID equals p.BadgeID
					 select badgeGateway.Badge
					).FirstOrDefault();

				if(badge.IsBusinessObjectNull()) {
					throw new InvalidOperationException("Unable to determine Badge");
				}

				this.BadgeCode = badge.Role + badge.UnLocation.ChiefCode;
				this.GatewayName = gateway.GatewayName;
			}
			catch(Exception e) {
				Logger.Error("Unexpected error occurred {0}", e);
				throw;
			}

			return ActivityExecutionStatus.Closed;
		}

		private static Gateway GetGatewayToUseFromConfiguredBadges(Shipment shipment, IEnumerable<Badge> badges) {
			Gateway gateway = null;

			#region Ocean Gateway

			if(shipment.ShipmentType == ShipmentType.OceanExport(shipment.PersistenceManager)) {
				gateway =
					(
					 from badge in badges
					 from badgeGateway in badge.BadgeGateways
					 where badgeGateway.Gateway.IsOcean
					 select new {Badge = badge, badgeGateway}
					)
					.Select(d => d.badgeGateway.Gateway)
					.OrderBy(x => x.GatewayName.ToLower(System.Globalization.CultureInfo.InvariantCulture))
					.FirstOrDefault();
			}

			#endregion

			if(gateway.IsBusinessObjectNull()) {
				gateway =
					(
					 from badge in badges
					 from badgeGateway in badge.BadgeGateways
					 where badgeGateway.Gateway.IsAir
					 select new {Badge = badge, badgeGateway}
					)
					.Select(d => d.badgeGateway.Gateway)
					.OrderBy(x => x.GatewayName.ToLower(System.Globalization.CultureInfo.InvariantCulture))
					.FirstOrDefault();
			}

			return gateway;
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("", "")]
		private void InitializeComponent() {
			this.Name = "GetBadgeFromShipmentForMessagesActivity";
		}

		private class GetBadgeFromShipmentForMessagesActivityValidator : ActivityValidator {
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj) {
				GetBadgeFromShipmentForMessagesActivity activity = obj as GetBadgeFromShipmentForMessagesActivity;
				if(activity == null) {
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof (GetBadgeFromShipmentForMessagesActivity)));
				}

				ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
				if(activity.Parent != null) {
					CheckUserId(activity, errors);
					CheckShipmentSummary(activity, errors);
				}
				return errors;
			}

			private static void CheckUserId(GetBadgeFromShipmentForMessagesActivity activity, ValidationErrorCollection errors) {
				if(activity.GetBinding(GetBadgeFromShipmentForMessagesActivity.UserIdProperty) == null) {
					var memberName = activity.GetMemberName(x => x.UserId);
					var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
					errors.Add(error);
				}
			}

			private static void CheckShipmentSummary(GetBadgeFromShipmentForMessagesActivity activity, ValidationErrorCollection errors) {
				if(activity.ShipmentSummary == null && activity.GetBinding(GetBadgeFromShipmentForMessagesActivity.ShipmentSummaryProperty) == null) {
					var memberName = activity.GetMemberName(x => x.ShipmentSummary);
					var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
					errors.Add(error);
				}
			}
		}
	}
}

#pragma warning restore 1591
