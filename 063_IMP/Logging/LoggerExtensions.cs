/*
 * Renders any object as a JSON dump between fixed markers for debug logging, e.g. "Debug Display:
 * [System.String] -=>#"x"<#=-".
 */
using System.Text;
using System.Web.Script.Serialization;

namespace CYRETIX.Common.Logging
{
    public static class LoggerExtensions
    {
        public static string ToDebugString(this object objectToInspect)
        {
            try
            {
                var sb = new StringBuilder();
                sb.AppendFormat("Debug Display: [{0}] -=>#", objectToInspect.GetType());

                var serializer = new JavaScriptSerializer();

                serializer.Serialize(objectToInspect, sb);

                sb.Append("<#=-");
                return sb.ToString();
            }
            catch
            {
                return string.Empty;
            }
           
        }

    }
}
