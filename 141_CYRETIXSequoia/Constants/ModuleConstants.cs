
/*
 * Holds the string keys used by the ICS module: a module URI, several client endpoint names, the
 * URIs of populators, presenters, a list factory and a job task, two query repository names and a
 * user setting key. Every member is internal const, so the values are visible only inside this
 * assembly and are compiled into each place that uses them. Changing a value therefore changes
 * every lookup that keys on it.
 */
namespace CYRETIX.Sequoia.Client.Ics.Constants
{
    public class ModuleConstants
    {
        /// <summary>
        /// The public constructor creates an object with no state, because every member is a const
        /// that is reached through the type name.
        /// </summary>
        public ModuleConstants()
        {
        }

        internal const string ModuleUri = "module://icsModule";
        internal const string IcsDeclarationBuilderServiceClientEndpointName = "endPointIcsDeclarationBuilderServiceNetTcp";
        internal const string IcsDeclarationServiceClientEndpointName = "endPointIcsDeclarationServiceNetTcp";
        internal const string IcsMessageProcessingServiceClientEndpointName = "endPointIcsMessageProcessingServiceNetTcp";
        internal const string IcsDeclarationInfoUri = "res://DeclarationCreator/SafetyAndSecurity/Export";
        internal const string IcsDeclarationExpandableItemListFactoryUri = "listFactory://IcsDeclaration";
        internal const string LookupServiceClientEndpointName = "endPointLookupServiceNetTcp";
        /// <summary>
        /// The eight populator keys here and below share the same scheme and differ only in their
        /// path, so each path must stay unique to keep the keys apart.
        /// </summary>
        internal const string ReEntryIndicatorViewObjectPopulatorUri = "viewObjectPopulatorFactory://icsReEntryIndicatorViewObjectPopulatorUri";
        internal const string RepresentativeStatusCodeViewObjectPopulatorUri = "viewObjectPopulatorFactory://icsRepresentativeStatusCodeViewObjectPopulatorUri";
        internal const string TransportModeViewObjectPopulatorUri = "viewObjectPopulatorFactory://icsTransportModeViewObjectPopulatorUri";
        internal const string TypeOfMeansOfTransportViewObjectPopulatorUri = "viewObjectPopulatorFactory://icsTypeOfMeansOfTransportViewObjectPopulatorUri";
        internal const string TypeOfIdentificationOfMeansOfTransportViewObjectPopulatorUri = "viewObjectPopulatorFactory://icsTypeOfIdentificationOfMeansOfTransportViewObjectPopulatorUri";
        internal const string TransportChargesMethodOfPaymentViewObjectPopulatorUri = "viewObjectPopulatorFactory://icsTransportChargesMethodOfPaymentViewObjectPopulatorUri";
        internal const string TransportDocumentTypeViewObjectPopulatorUri = "viewObjectPopulatorFactory://icsTransportDocumentTypeViewObjectPopulatorUri";
        internal const string SpecificCircumstanceIndicatorViewObjectPopulatorUri = "viewObjectPopulatorFactory://icsSpecificCircumstanceIndicatorViewObjectPopulatorUri";
        internal const string FindIcsDeclarationPageUri = "presenter://findIcsDeclaration";
        /// <summary>
        /// In this regular string literal each "\\\\" becomes two backslashes, so the value at run
        /// time is query:\\importControlSystemDeclarationFind, unlike the "//" form used by the
        /// URIs.
        /// </summary>
        internal const string FindIcsDeclarationQueryRepositoryName = "query:\\\\importControlSystemDeclarationFind";
        internal const string FindIcsDeclarationTemplatePageUri = "presenter://findIcsDeclarationTemplate";
        internal const string FindIcsDeclarationTemplateQueryRepositoryName = "query:\\\\importControlSystemDeclarationTemplateFind";
        internal const string IcsDeclarationTemplateLookupPresenterName = "presenter://icsDeclarationTemplateLookupPresenter";
        internal const string IcsDeclarationCustomsActionTaskKey = "jobTask://export.air.customsaction/ics";
	    /// <summary>
	    /// Unlike the other members, this key has no scheme, and its value is the same as its own
	    /// identifier.
	    /// </summary>
	    internal const string IcsDeclarationHouseConsignmentUserSettingKey = "IcsDeclarationHouseConsignmentUserSettingKey";
    }
}
