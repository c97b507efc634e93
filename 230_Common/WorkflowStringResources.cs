namespace CYRETIX.Sequoia.Common.Resources
{
    /// <summary>
    /// These are string resources that the workflow/message processors need in there currently formats.
    /// </summary>
    public static class WorkflowStringResources
    {
        #region Fields (30)

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string CannotSetInterfaceTypeOnCallExternalMethodActivity = WorkflowResources.CannotSetInterfaceTypeOnCallExternalMethodActivity;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string CannotSetMethodNameOnCallExternalMethodActivity = WorkflowResources.CannotSetMethodNameOnCallExternalMethodActivity;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string CouldNotFindRequestedWorkflow = WorkflowResources.CouldNotFindRequestedWorkflow;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string ContactAdministrator = WorkflowResources.ContactAdministrator;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string ExceptionNotAvailable = WorkflowResources.ExceptionNotAvailable;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string FailedToSendMessageAfterAttempts = WorkflowResources.FailedToSendMessageAfterAttempts;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string GatewayNotSupported = WorkflowResources.GatewayNotSupported;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string InvalidActivityType = WorkflowResources.InvalidActivityType;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string MessageTypeNotSupported = WorkflowResources.MessageTypeNotSupported;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string MustBeCukFsrMessage = WorkflowResources.MustBeCukFsrMessage;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string MustBeGenralMessage = WorkflowResources.MustBeGenralMessage;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string NotAValidExceptionType = WorkflowResources.NotAValidExceptionType;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string NoMessageLogDuringCancellation = WorkflowResources.NoMessageLogDuringCancellation;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string NoMessageLogDuringFaulting = WorkflowResources.NoMessageLogDuringFaulting;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string NullObjectInQueue = WorkflowResources.NullObjectInQueue;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string ParentShouldBeSequence = WorkflowResources.ParentShouldBeSequence;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string PropertyMustBeBound = WorkflowResources.PropertyMustBeBound;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string PropertyMustBeBoundOrAPopulatedGuid = WorkflowResources.PropertyMustBeBoundOrAPopulatedGuid;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string PropertyMustBeBoundOrAPopulatedString = WorkflowResources.PropertyMustBeBoundOrAPopulatedString;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string PropertyMustBeBoundOrNotNull = WorkflowResources.PropertyMustBeBoundOrNotNull;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string PropertyMustBeBoundOrNotNone = WorkflowResources.PropertyMustBeBoundOrNotNone;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string PropertyMustBeOfTypeXOrYButRecievedObjectOfTypeZ = WorkflowResources.PropertyMustBeOfTypeXOrYButRecievedObjectOfTypeZ;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string SuccessfullySentMessageAfterAttempts = WorkflowResources.SuccessfullySentMessageAfterAttempts;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string UnsupportedObjectInQueue = WorkflowResources.UnsupportedObjectInQueue;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string UnsupportedMessageType = WorkflowResources.UnsupportedMessageType;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string MustBeCusdecIfdMessage = WorkflowResources.MustBeCusdecIfdMessage;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string MustBeDeclarationBusinessObject = WorkflowResources.MustBeDeclarationBusinessObject;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string MustBeCusdecEfdMessage = WorkflowResources.MustBeCusdecEfdMessage;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string CanNotFindAPopulatorForMessageOfTypeX = WorkflowResources.CanNotFindAPopulatorForMessageOfTypeX;

        /// <summary>
        /// String resource for the resource manager
        /// </summary>
        public static readonly string PropertyMustBeSetToANonDefaultValue = WorkflowResources.PropertyMustBeSetToANonDefaultValue;
        #endregion Fields
    }
}
