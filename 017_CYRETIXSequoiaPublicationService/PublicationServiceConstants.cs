/*
 * Holds fixed string names for one category and two publish-message counters used across the
 * publication service.
 */
namespace CYRETIX.Sequoia.PublicationService
{
    public static class PublicationServiceConstants
    {
        /// <summary>
        /// Being const, these values are compiled into any referencing assembly, so changing them
        /// needs those assemblies rebuilt.
        /// </summary>
        public const string CategoryName = "CYRETIX Publication Service";
        public const string PublishMessageCounterName = "Publish Message";
        public const string GenericPublisherPublishMessage = "Publisher Publish Message";
    }
}
