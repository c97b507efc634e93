using System;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Xml.Linq;

using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Translators;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
	public class UpdateOriginalDeclarationReportsFromTrainingModeEntryActivity :
		Activity
	{
		[NonSerialized]
		private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		#region Public Dependency Properties

		public string GatewayName
		{
			get
			{
				return (string) GetValue(GatewayNameProperty);
			}
			set
			{
				SetValue(GatewayNameProperty, value);
			}
		}

		public bool ReportRequired
		{
			get
			{
				return (bool) GetValue(ReportRequiredProperty);
			}
			set
			{
				SetValue(ReportRequiredProperty, value);
			}
		}

		public static readonly DependencyProperty GatewayNameProperty =
			DependencyProperty.Register(Utilities.GetMemberName<UpdateOriginalDeclarationReportsFromTrainingModeEntryActivity>(x => x.GatewayName), typeof (string), typeof (UpdateOriginalDeclarationReportsFromTrainingModeEntryActivity));

		public static readonly DependencyProperty ReportRequiredProperty =
			DependencyProperty.Register(Utilities.GetMemberName<UpdateOriginalDeclarationReportsFromTrainingModeEntryActivity>(x => x.ReportRequired), typeof (bool), typeof (UpdateOriginalDeclarationReportsFromTrainingModeEntryActivity));

		public static DependencyProperty DeclarationSummaryProperty =
			DependencyProperty.Register(Utilities.GetMemberName<UpdateOriginalDeclarationReportsFromTrainingModeEntryActivity>(x => x.DeclarationSummary), typeof (BusinessObjectSummary), typeof (UpdateOriginalDeclarationReportsFromTrainingModeEntryActivity));

		public static DependencyProperty SourceMessageProperty =
			DependencyProperty.Register(Utilities.GetMemberName<UpdateOriginalDeclarationReportsFromTrainingModeEntryActivity>(x => x.SourceMessage), typeof (IEdiMessage), typeof (UpdateOriginalDeclarationReportsFromTrainingModeEntryActivity));

		public BusinessObjectSummary DeclarationSummary
		{
			get
			{
				return (BusinessObjectSummary) GetValue(DeclarationSummaryProperty);
			}
			set
			{
				SetValue(DeclarationSummaryProperty, value);
			}
		}

		public IEdiMessage SourceMessage
		{
			get
			{
				return (IEdiMessage) GetValue(SourceMessageProperty);
			}
			set
			{
				SetValue(SourceMessageProperty, value);
			}
		}

		#endregion

		#region Public Runtime Read-only Properties
		
		public object ObjectToPrint { get; private set; }

		public string ReportName { get; private set; }

		public string Author { get; private set; }

		public string PrintClient { get; private set; }

		public string ReferenceNumber { get; private set; }

		public string UserRole { get; private set; }
		#endregion

		public UpdateOriginalDeclarationReportsFromTrainingModeEntryActivity()
		{
			InitializeComponent();
		}
		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
			// check to see if this workflow should execute
			Check.PropertyNotNullString(GatewayName, ExtentionMethods.GetMemberName<UpdateOriginalDeclarationReportsFromTrainingModeEntryActivity, string>(this, x => x.GatewayName));
			Check.PropertyNotNull(DeclarationSummary, ExtentionMethods.GetMemberName<UpdateOriginalDeclarationReportsFromTrainingModeEntryActivity, BusinessObjectSummary>(this, x => x.DeclarationSummary));

			if (!ReportRequired)
				return ActivityExecutionStatus.Closed;

			var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
			var declarationWithSadHeader = (Declaration)DeclarationSummary.GetBusinessObject(persistenceManager);
			var originalDeclaration = declarationWithSadHeader.OriginalDeclaration;

			if (BusinessObjectFunctions.IsBusinessObjectNull(originalDeclaration))
				return ActivityExecutionStatus.Closed;

			// set the username from the userid of the declaration
			var userId = originalDeclaration.ModifiedBy.HasValue && originalDeclaration.ModifiedBy != Guid.Empty ? originalDeclaration.ModifiedBy.Value : originalDeclaration.CreatedBy;
			var user = persistenceManager.GetEntity<User>(new PrimaryKey(typeof (User), userId));
			if (BusinessObjectFunctions.IsBusinessObjectNull(user))	
				return ActivityExecutionStatus.Closed;
			Author = user.UserName;

			DetermineUserRole(user, originalDeclaration);

			var declarationUcr = originalDeclaration.SadHeader.DeclarationUcr;
			var declationUcrPart = originalDeclaration.SadHeader.DeclartionUcrPartNumber;
 			
			var translatorFactory = new MessageFacadeFactory();
			var trainingModeTranslator = translatorFactory.Get(SourceMessage);

			var trainingModeResponse = new XDocument(new XDeclaration("1.0", "utf-8", "yes"));
			trainingModeTranslator.Translate(GatewayName, trainingModeResponse);

			SetValueInXmlDocument(trainingModeResponse, "objectId", originalDeclaration.DeclarationID.ToString());
			SetValueInXmlDocument(trainingModeResponse, "declarationUcr", declarationUcr);
			SetValueInXmlDocument(trainingModeResponse, "declarationUcrPartNumber", declationUcrPart);
			SetValueInXmlDocument(trainingModeResponse, "entryDate", declarationWithSadHeader.CreatedOn.ToString("yyyyMMddHHmm"));

			SetCustomerInformation(trainingModeResponse, originalDeclaration);

			declarationWithSadHeader.OriginalEntry.ReportData = trainingModeResponse.Root.ToString();
			if (persistenceManager.HasChanges())
			{
				Logger.Info("PersistenceManager has changes - saving.");
				persistenceManager.SaveChanges();
			}
			ObjectToPrint = trainingModeResponse.Root.ToString();
	
			return ActivityExecutionStatus.Closed;
		}

		private void SetCustomerInformation(XDocument trainingModeResponse, Declaration declaration)
		{
			if (trainingModeResponse.Root == null)
				return;
			var sadHeader = declaration.SadHeader;
			var customerInformation = new XElement("customerInformation");
			var declarantDetails = new XElement("declarantDetails");
			var consigneeDetails = new XElement("consigneeDetails");
			var consignorDetails = new XElement("consignorDetails");

			if (!sadHeader.DeclarantParty.IsEmpty())
			{
				PopulateAttribute(declarantDetails, "traderIdentity", sadHeader.DeclarantParty.TraderIdentityNumber);
				PopulateAttribute(declarantDetails, "name", sadHeader.DeclarantParty.Name);
			}

			if (!BusinessObjectFunctions.IsBusinessObjectNull(sadHeader.ConsigneeParty) && !sadHeader.ConsigneeParty.IsEmpty())
			{
				PopulateAttribute(consigneeDetails, "traderIdentity", sadHeader.ConsigneeParty.TraderIdentityNumber);
				PopulateAttribute(consigneeDetails, "name", sadHeader.ConsigneeParty.Name);
			}

			if (!BusinessObjectFunctions.IsBusinessObjectNull(sadHeader.ConsignorParty) && !sadHeader.ConsignorParty.IsEmpty())
			{
				PopulateAttribute(consignorDetails, "traderIdentity", sadHeader.ConsignorParty.TraderIdentityNumber);
				PopulateAttribute(consignorDetails, "name", sadHeader.ConsignorParty.Name);
			}

			customerInformation.Add(declarantDetails);
			customerInformation.Add(consigneeDetails);
			customerInformation.Add(consignorDetails);

			var header = trainingModeResponse.Root.Descendants().Where(element => element.Name == "header").FirstOrDefault();
			if (header != null)
				header.Add(customerInformation);
		}

		private void PopulateAttribute(XElement element, string attributeName, string value)
		{
			var attribute = new XAttribute(attributeName, string.IsNullOrEmpty(value) ? string.Empty : value);
			element.Add(attribute);
		}
		private void SetValueInXmlDocument(XDocument documentToUpdate, string elementName, string valueToSet)
		{
			if (valueToSet == null)
				return;

			var header = documentToUpdate.Root.Descendants().Where(element => element.Name == "header").FirstOrDefault();
			if (header == null)
				throw new InvalidOperationException("Xml doucment for Duty and VAT calculation is not valid");

			var calculationDocument = header.Descendants().Where(element => element.Name == elementName).FirstOrDefault();
			if (calculationDocument == null)
			{
				var element = new XElement(elementName, new XAttribute("value", valueToSet));
				header.Add(element);
				return;
			}

			calculationDocument.Attribute("value").SetValue(valueToSet);
		}

		private void DetermineUserRole(User user, Declaration declaration)
		{
			if (BusinessObjectFunctions.IsBusinessObjectNull(declaration.SadHeader))
			{
				Logger.Debug("SadHeader is null - no way to determine print client");
				UserRole = "Unknown Role";
				return;
			}

			if (declaration.DeclarationType.IsExport)
			{
				if (declaration.SadHeader.Badge.BadgeMode == BadgeModeDataRow.Ocean(declaration.PersistenceManager))
					GetUserRole<ExportOceanRole>(user);
				else
					GetUserRole<ExportAirRole>(user);
			}
			else
			{
				if (declaration.SadHeader.Badge.BadgeMode == BadgeModeDataRow.Ocean(declaration.PersistenceManager))
					GetUserRole<ImportOceanRole>(user);
				else
					GetUserRole<ImportAirRole>(user);
			}
		}
		private void GetUserRole<TRole>(User user) where TRole : RoleBase, IRole
		{
			Logger.DebugFormat("Looking for role of type: {0}", typeof (TRole));
			var exportOceanRole = user.RolesOfType<TRole>().FirstOrDefault();
			if (BusinessObjectFunctions.IsBusinessObjectNull(exportOceanRole))
			{
				Logger.DebugFormat("No role of type {0} configured for user {1}", typeof (TRole), user.UserName);
				UserRole = "Unknown Role";
			}
			else
			{
				UserRole = ((IRole) exportOceanRole).RoleName;
				Logger.DebugFormat("UserRole is {0}", UserRole);
			}
		}

		#region Workflow Designer Generated Code


		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("", "")]
		private void InitializeComponent()
		{
			Name = "UpdateOriginalDeclarationReportsFromTrainingModeEntryActivity";
		}

		#endregion
	}
}
