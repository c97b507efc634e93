namespace CYRETIX.Sequoia.MessageBroker.Constants
{
    /// <summary>
    /// The message broker constants.
    /// </summary>
    public class MessageBrokerConstants
    {
        /// <summary>
        /// The ctc cusres 028.
        /// </summary>
        public const string CtcCusres028 = "IE028";

        /// <summary>
        /// The ctc cusdec 029.
        /// </summary>
        public const string CtcCusdec029 = "IE029";

        /// <summary>
        /// The ctc ncts group identifer.
        /// </summary>
        public const string CtcNctsGroupIdentifer = "CTCNCTS";
    }
}
