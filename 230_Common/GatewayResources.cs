/*
 * Exposes gateway and service-configuration message text as public static readonly string fields,
 * each copied from a member of StringResources. Because the fields are static readonly, each value
 * is read once, when the class is first initialized, and stays fixed for the life of the
 * application domain, so a later change to a source member is not seen here. Callers read the
 * fields directly. No method or instance is involved, and nothing in the class writes a field
 * after initialization.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Resources
{
    /// <summary>
    /// Gateway Resources
    /// </summary>    
    [Serializable()] 
    public static class GatewayResources
    {        
        /// <summary>
        /// Unlike its neighbours, this field is built by calling ToString on the source member, so
        /// it holds that call's result. If the source member were null, the call would throw during
        /// static initialization, and the first use of the class would surface it as a
        /// TypeInitializationException.
        /// </summary>
        public static readonly string ALoginNameIsRequired = StringResources.ALoginNameIsRequired.ToString();
        public static readonly string AMessageProcessorNameIsRequired = StringResources.AMessageProcessorNameIsRequired;
        public static readonly string APasswordIsRequired = StringResources.APasswordIsRequired;
        public static readonly string CYRETIXDestin8CommunicationsHelp = StringResources.CYRETIXDestin8CommunicationsHelp;
        public static readonly string Agent = StringResources.Agent;
        public static readonly string BadgeCodeIsARequiredFieldAndMustBe3CharactersInLength = StringResources.BadgeCodeIsARequiredFieldAndMustBe3CharactersInLength;
        public static readonly string ChiefRoleIsARequiredFieldAndMustBe3CharactersInLength = StringResources.ChiefRoleIsARequiredFieldAndMustBe3CharactersInLength;
        public static readonly string Destin8Configuration = StringResources.Destin8Configuration;
        public static readonly string DoYouWantToSaveYourChanges = StringResources.DoYouWantToSaveYourChanges;
        /// <summary>
        /// The value comes from the source member named for the local service account, not the
        /// local system account, so the text shown is whatever that member holds, whatever this
        /// field's name says.
        /// </summary>
        public static readonly string InstallWillInstallTheServiceUnderTheLocalSystemAccount = StringResources.InstallWillInstallTheServiceUnderTheLocalServiceAccount;
        public static readonly string PasswordsDoNotMatch = StringResources.PasswordsDoNotMatch;
        public static readonly string ProblemSendingMessageCheckEventLogForDetails = StringResources.ProblemSendingMessageCheckEventLogForDetails;
        public static readonly string ProxyPortNotConfigured = StringResources.ProxyPortNotConfigured;
        public static readonly string ProxyServerNotConfigured = StringResources.ProxyServerNotConfigured;
        public static readonly string SelectingProcessCHIEFPrintsRequiresADeviceCodeFromFCPS = StringResources.SelectingProcessCHIEFPrintsRequiresADeviceCodeFromFCPS;
        public static readonly string TheCYRETIXDestin8CommunicationsServiceIsDependantUponTheMSMQServiceRunning = StringResources.TheCYRETIXDestin8CommunicationsServiceIsDependantUponTheMSMQServiceRunning;
        public static readonly string ThereWasAProblemSavingTheConfigurationFile = StringResources.ThereWasAProblemSavingTheConfigurationFile;
        public static readonly string UninstallWillRemoveTheServiceFromTheSystem = StringResources.UninstallWillRemoveTheServiceFromTheSystem;
        public static readonly string UnknownUserDetailsForMessage = StringResources.UnknownUserDetailsForMessage;
        public static readonly string YouNeedToEnterADestin8LoginNameUsuallyYourChiefRoleFollowedByADigit = StringResources.YouNeedToEnterADestin8LoginNameUsuallyYourChiefRoleFollowedByADigit;
        /// <summary>
        /// From here on, most fields share the name of their source member. The exceptions are
        /// ForFurtherAssitance and ItLooksAsThough, whose source members are named differently, as
        /// shown below.
        /// </summary>
        public static readonly string Automatic = StringResources.Automatic;
        public static readonly string EventLogDetails = StringResources.EventLogDetails;
        /// <summary>
        /// Reads the ForFurtherAssistance member. Code that wants this text must use the field name
        /// exactly as it is spelled here.
        /// </summary>
        public static readonly string ForFurtherAssitance = StringResources.ForFurtherAssistance;
        public static readonly string HelpdeskContact = StringResources.HelpdeskContact;
        public static readonly string HelpdeskNumber = StringResources.HelpdeskNumber;
        public static readonly string IfYouAreNotSatisfiedWithThisSolutionYouShouldUseComputerManagementToAssignTheAppropriatePermissions = StringResources.IfYouAreNotSatisfiedWithThisSolutionYouShouldUseComputerManagementToAssignTheAppropriatePermissions;
        /// <summary>
        /// Reads ItLooksAsThoughThe. The field name drops the last word of its source member's
        /// name, but the value is that member's text unchanged.
        /// </summary>
        public static readonly string ItLooksAsThough = StringResources.ItLooksAsThoughThe;
        public static readonly string Manual = StringResources.Manual;
        public static readonly string MissingSettingsObject = StringResources.MissingSettingsObject;
        public static readonly string Queue = StringResources.Queue;
        public static readonly string QueueOnThisMachineToAllowTheUserToMonitorTheQueueTheEveryoneGroupHasAlsoBeenGivenFullControl = StringResources.QueueOnThisMachineToAllowTheUserToMonitorTheQueueTheEveryoneGroupHasAlsoBeenGivenFullControl;
        public static readonly string QueueRightsReconfiguredPleaseNoteThatToAllowThe = StringResources.QueueRightsReconfiguredPleaseNoteThatToAllowThe;
        public static readonly string Reconfigure = StringResources.Reconfigure;
        public static readonly string ServiceConfigurationError = StringResources.ServiceConfigurationError;
        public static readonly string ServiceIsNotInstalled = StringResources.ServiceIsNotInstalled;
        public static readonly string ServiceProblemHeader = StringResources.ServiceProblemHeader;
        public static readonly string ServiceStartModeChanged = StringResources.ServiceStartModeChanged;
        public static readonly string ServiceStartModeChangedTo = StringResources.ServiceStartModeChangedTo;
        public static readonly string ServiceToFunctionCorrectlyTheSystemAccountHasBeenGivenFullControlOnThe = StringResources.ServiceToFunctionCorrectlyTheSystemAccountHasBeenGivenFullControlOnThe;
        public static readonly string TheApplicationEventLogMayShowFurther = StringResources.TheApplicationEventLogMayShowFurther;
        public static readonly string TheExceptionWas = StringResources.TheExceptionWas;
        public static readonly string TheServiceNameHasNotBeenDefined = StringResources.TheServiceNameHasNotBeenDefined;
        public static readonly string UnableToReadTheConfigurationFile = StringResources.UnableToReadTheConfigurationFile;
        public static readonly string UnableToWriteTheConfigurationFile = StringResources.UnableToWriteTheConfigurationFile;
        /// <summary>
        /// Holds only the message text. The class applies no URL check of its own, so the
        /// requirement this message refers to is tested by whichever code displays it.
        /// </summary>
        public static readonly string UrlEnteredDoesMeetTheCorrectRequirements = StringResources.UrlEnteredDoesMeetTheCorrectRequirements;
    }
}
