namespace CYRETIX.Sequoia.Common.Resources
{
    # region using statements
    using System;
    using System.CodeDom.Compiler;
    using System.Resources;
    # endregion

    [Serializable]
    public static class EdiMessageResources
    {
        public static readonly string InvalidArgumentPassed = EdiStringResources.InvalidArgumentPassed;
        public static readonly string XCannotAssignedToPropertyY = EdiStringResources.XCannotAssignedToPropertyY;
        public static readonly string MaximumNumberOfSegmentsExceededForX = EdiStringResources.MaximumNumberOfSegmentsExceededForX;
        public static readonly string UnableToAddXToCollectionY = EdiStringResources.UnableToAddXToCollectionY;
        public static readonly string InsufficientDataToBuildMessageX = EdiStringResources.InsufficientDataToBuildMessageX;
        public static readonly string ErrorBuildingX = EdiStringResources.ErrorBuildingX;
        public static readonly string EmptyMessageContent = EdiStringResources.EmptyMessageContent;
        public static readonly string MissingOrInvalidSegmentData = EdiStringResources.MissingOrInvalidSegmentData;
        public static readonly string ErrorParsingX = EdiStringResources.ErrorParsingX;
        public static readonly string XComponentIsInvalidForYSegment = EdiStringResources.XComponentIsInvalidForYSegment;
        public static readonly string UnexpectedSegmentDataFoundInMessage = EdiStringResources.UnexpectedSegmentDataFoundInMessage;
        public static readonly string UnexpectedSegmentCount = EdiStringResources.UnexpectedSegmentCount;
        public static readonly string UnexpectedMeasurementUnitQualifier = EdiStringResources.UnexpectedMeasurementUnitQualifier;
        public static readonly string InvalidFirstSegment = EdiStringResources.InvalidFirstSegment;
        public static readonly string InvalidSecondSegment = EdiStringResources.InvalidSecondSegment;
        public static readonly string InvalidNumberOfSegments = EdiStringResources.InvalidNumberOfSegments;
        public static readonly string UnsupportedMessageType = EdiStringResources.UnsupportedMessageType;
        public static readonly string InvalidSegmentFound = EdiStringResources.InvalidSegmentFound;
        public static readonly string PassedInMessageMustBeOfTypeX = EdiStringResources.PassedInMessageMustBeOfTypeX;
        public static readonly string PassedInBusinessObjectMustBeOfTypeX = EdiStringResources.PassedInBusinessObjectMustBeOfTypeX;
        public static readonly string PassedInBusinessObjectMustBeOfTypeXorY = EdiStringResources.PassedInBusinessObjectMustBeOfTypeXorY;
        public static readonly string InvalidNumberOfSegmentTypesForMessage = EdiStringResources.InvalidNumberOfSegmentTypesForMessage;
    }
}
