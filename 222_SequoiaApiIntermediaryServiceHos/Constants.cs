/*
 * Supplies a string.Format template for an XML response. Its placeholders are the correlation id,
 * the response time and the payload, and the payload sits inside a CDATA section so markup in it
 * is not parsed.
 */
namespace CYRETIX.Sequoia.Api.IntermediaryService
{
    public static class Constants
    {
        #region Static Properties

        public static string ApiResponseMessageFormat
        {
            get
            {
                return "<?xml version=\"1.0\" encoding=\"utf-16\"?>" +
                       "   <ApiResponseMessage>" +
                       "       <CorrelationId>{0}</CorrelationId>" +
                       "       <ResponseDateTime>{1}</ResponseDateTime>" +
                       "           <PayLoad>" +
                       "               <![CDATA[{2}]]>" +
                       "           </PayLoad>" +
                       "   </ApiResponseMessage>";
            }
        }

        #endregion
    }
}
