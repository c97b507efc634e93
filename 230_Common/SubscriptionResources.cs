namespace CYRETIX.Sequoia.Common.Resources
{
    /// <summary>
    /// String retrieval resources needed for the Subscription services framework
    /// </summary>
    public static class SubscriptionResources
    {
        #region Fields (1) 

        /// <summary>
        /// String resource for message while using the Subscription services framework
        /// </summary>
        public static readonly string UnexpectedParameterType = SubscriptionStringResources.UnexpectedParameterType;
        #endregion Fields 
    }
}
