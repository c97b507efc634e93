namespace CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc
{
    /// <summary>
    /// Contains values for message sub types
    /// </summary>
    public class MessageSubTypes
    {
        /// <summary>
        /// The Cusres928Message
        /// </summary>
        public const string Cusres928Message = "928";

        /// <summary>
        /// The Cusres028Message
        /// </summary>
        public const string Cusres028Message = "028";

        /// <summary>
        /// The Cusres016Message
        /// </summary>
        public const string Cusres016Message = "016";

        /// <summary>
        /// The Cusres060Message
        /// </summary>
        public const string Cusres060Message = "060";

        /// <summary>
        /// The Cusres045Message
        /// </summary>
        public const string Cusres045Message = "045";

        /// <summary>
        /// The Cusres055Message
        /// </summary>
        public const string Cusres055Message = "055";

        /// <summary>
        /// The Cusdec029Message
        /// </summary>
        public const string Cusdec029Message = "029";

        /// <summary>
        /// The Cusdec051Message
        /// </summary>
        public const string Cusdec051Message = "051";

        /// <summary>
        /// The Cusres008Message
        /// </summary>
        public const string Cusres008Message = "008";

        /// <summary>
        /// The Cusres009Message
        /// </summary>
        public static string Cusres009Message = "009";

        /// <summary>
        /// The Cusres025Message
        /// </summary>
        public const string Cusres025Message = "025";

        /// <summary>
        /// The Cusdec043Message
        /// </summary>
        public const string Cusdec043Message = "043";

        /// <summary>
        /// The Cusres058Message
        /// </summary>
        public const string Cusres058Message = "058";
    }
}
