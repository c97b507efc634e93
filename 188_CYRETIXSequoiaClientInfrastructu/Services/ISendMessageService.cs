using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    public interface ISendMessageService
    {
        /// <summary>
        /// Sends business object to BIS with specified process URI
        /// </summary>
        /// <param name="businessObject"></param>
        /// <param name="processUri"></param>
        /// <returns></returns>
        bool Send(CYRETIXBusinessObject businessObject, string processUri);

        /// <summary>
        /// Sends business object to BIS with specified target action, msgtype, and optional msgsubtype (set to 'null' if not needed)
        /// </summary>
        /// <param name="businessObject"></param>
        /// <param name="gateway"></param>
        /// <param name="messageType"></param>
        /// <param name="messageSubType"></param>
        /// <returns></returns>
        bool Send(CYRETIXBusinessObject businessObject, string gateway, string messageType, string messageSubType);

        /// <summary>
        /// Sends business object to BIS with specified target action and msgtype only
        /// </summary>
        /// <param name="businessObject"></param>
        /// <param name="gateway"></param>
        /// <param name="messageType"></param>
        /// <returns></returns>
        bool Send(CYRETIXBusinessObject businessObject, string gateway, string messageType);

        /// <summary>
        /// Sends mixed business object to BIS with specified process URI
        /// </summary>
        /// <param name="wcfObject"></param>
        /// <param name="processUri"></param>
        /// <returns></returns>
        bool Send(WcfObject wcfObject, string processUri);

        /// <summary>
        /// Send business object summary to BIS with specified process URI
        /// </summary>
        /// <param name="businessObjectSummary"></param>
        /// <param name="processUri"></param>
        /// <returns></returns>
        bool Send(BusinessObjectSummary businessObjectSummary, string processUri);
    }
}
