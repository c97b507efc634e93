/*
 * Fetches a GB declaration by id through the declaration service and writes some of its data into
 * an XML print object held on the activity. Execute gets the service client factory and the domain
 * entities provider from the workflow execution context, loads the declaration, and passes it to
 * PopulateSerializedPrintObject. That method parses the print object, appends deferment numbers
 * under the header element, and calls PopulateItemsData to append per-item codes to the matching
 * item elements. The result is written back to SerializedPrintObject as a string, so the same
 * bound property carries both the input and the output.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;
    using System.Workflow.ComponentModel;
    using System.Xml.Linq;
    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.OrchestrationEngine.Common;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.DeclarationService;

    public class UpdatePrintObjectWithDeclarationDataActivity : Activity
    {
        /// <summary>
        /// One logger for the class, named after the declaring type found by reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Registered as dependency properties so the workflow can bind the declaration id and the
        /// print object to other activities; the property accessors below go through GetValue and
        /// SetValue.
        /// </summary>
        public static readonly DependencyProperty DeclarationIdProperty =
            DependencyProperty.Register(Utilities.GetMemberName<UpdatePrintObjectWithDeclarationDataActivity>(x => x.DeclarationId), typeof(Guid), typeof(UpdatePrintObjectWithDeclarationDataActivity));

        public static readonly DependencyProperty SerializedPrintObjectProperty =
            DependencyProperty.Register(Utilities.GetMemberName<UpdatePrintObjectWithDeclarationDataActivity>(x => x.SerializedPrintObject), typeof(object), typeof(UpdatePrintObjectWithDeclarationDataActivity));

        public Guid DeclarationId
        {
            get { return (Guid)GetValue(DeclarationIdProperty); }
            set { SetValue(DeclarationIdProperty, value); }
        }

        public object SerializedPrintObject
        {
            get { return GetValue(SerializedPrintObjectProperty); }
            set { SetValue(SerializedPrintObjectProperty, value); }
        }

        public UpdatePrintObjectWithDeclarationDataActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs synchronously: it checks both inputs, loads the declaration, updates the print
        /// object and returns Closed in the same call.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Logger.Debug("Executing UpdatePrintObjectWithDeclarationDataActivity");
            Check.GuidNotEmpty(DeclarationId, Utilities.GetMemberName<UpdatePrintObjectWithDeclarationDataActivity>(x => x.DeclarationId));
            Check.PropertyNotNull(SerializedPrintObject, Utilities.GetMemberName<UpdatePrintObjectWithDeclarationDataActivity>(x => x.SerializedPrintObject));

            var serviceClientFactory = executionContext.GetService<IServiceClientFactory>();
            var declarationServiceClient = serviceClientFactory.GetServiceClient<IDeclarationServiceClient>();
            var domainEntitiesProvider = executionContext.GetService<IDomainEntitiesProvider>();
            // The raw Guid is wrapped into an entity identifier for IGbDeclaration before the
            // service lookup.
            var declaration = declarationServiceClient.GetGbDeclarationById(domainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(DeclarationId));
            Check.ObjectNotNull(declaration, "Declaration");

            PopulateSerializedPrintObject(declaration);
            return ActivityExecutionStatus.Closed;
        }

        private void PopulateSerializedPrintObject(IGbDeclaration declaration)
        {
            // ToString turns the stored object into XML text, and XDocument.Parse throws if that
            // text is not well-formed XML.
            var printObjectString = SerializedPrintObject.ToString();
            var printObject = XDocument.Parse(printObjectString);
            // Matching uses the local name only, so a header in any namespace is found; only the
            // first one in document order is used.
            var headerElement =
                printObject.Descendants(). Where(element => element.Name.LocalName.Equals("header")).FirstOrDefault();
            // Without a header nothing is added, not even item data, but the print object is still
            // replaced with the reparsed document's text.
            if (headerElement == null)
            {
                SerializedPrintObject = printObject.ToString();
                return;
            }

            // Null or empty numbers become an empty value attribute, because passing null to
            // XAttribute would throw.
            var firstDefermentNumberElement = new XElement("firstDefermentNumber",
                   new XAttribute("value", string.IsNullOrEmpty(declaration.FirstDefermentNumber) ? string.Empty : declaration.FirstDefermentNumber));
            var secondDefermentNumberElement = new XElement("secondDefermentNumber",
                   new XAttribute("value", string.IsNullOrEmpty(declaration.SecondDefermentNumber) ? string.Empty : declaration.SecondDefermentNumber));

            headerElement.Add(firstDefermentNumberElement);
            headerElement.Add(secondDefermentNumberElement);
            PopulateItemsData(printObject, declaration);
            SerializedPrintObject = printObject.ToString();
        }

        private void PopulateItemsData(XDocument printObject, IGbDeclaration declaration)
        {
            // A null item list leaves the items untouched, and null items and items with no
            // matching element are skipped.
            if (declaration.Items == null) return;

            foreach (IGbDeclarationItem item in declaration.Items)
            {
                if (item == null) continue;
                // An item element matches when its number attribute equals ItemNumber.ToString()
                // by exact string comparison. For example, ItemNumber 3 matches number="3" but not
                // number="03". Only the first match is updated.
                var itemElement = printObject.Descendants().FirstOrDefault(x => x.Name.LocalName.Equals("item") &&
                    x.Attributes().FirstOrDefault(y => y.Name.LocalName.Equals("number") && y.Value.Equals(item.ItemNumber.ToString())) != null);
                if (itemElement == null) continue;
                var customProcedureCodeElement = new XElement("customsProcedureCode",
                    new XAttribute("value", string.IsNullOrEmpty(item.CustomsProcedureCode) ? string.Empty : item.CustomsProcedureCode));
                // A missing preference code or origin country gives an empty value, like the other
                // fields.
                var preferenceCodeString = item.PreferenceCode == null ? string.Empty : item.PreferenceCode.Code;
                var preferenceCodeElement = new XElement("preferenceCode",
                    new XAttribute("value", string.IsNullOrEmpty(preferenceCodeString) ? string.Empty : preferenceCodeString));
                var commodityCodeElement = new XElement("commodityCode",
                    new XAttribute("value", string.IsNullOrEmpty(item.CommodityCode) ? string.Empty : item.CommodityCode));
                var originCodeString = item.OriginCountry == null ? string.Empty : item.OriginCountry.IsoCode;
                var originCodeElement = new XElement("origin",
                    new XAttribute("value", string.IsNullOrEmpty(originCodeString) ? string.Empty : originCodeString));

                // The four new elements are appended after any existing children, in this order.
                // They are created without a namespace even when the item element has one.
                itemElement.Add(customProcedureCodeElement);
                itemElement.Add(preferenceCodeElement);
                itemElement.Add(commodityCodeElement);
                itemElement.Add(originCodeElement);
            }
        }

        [DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "UpdatePrintObjectWithDeclarationDataActivity";
        }
    }
}
