// Stand-in for XSockets.NET (XSockets.Core): finding the open controllers of a type and sending them objects as JSON frames.
using System;
using System.Linq;
using System.Web.Script.Serialization;
using XSockets.Core.Common.Socket.Event.Arguments;

namespace XSockets.Core.XSocket.Helpers
{
    public static class XSocketHelper
    {
        /// <summary>Sends <paramref name="obj"/> as JSON, for <paramref name="event"/>, to the open controllers of type <typeparamref name="T"/> that <paramref name="expression"/> picks.</summary>
        public static void SendTo<T>(this T controller, Func<T, bool> expression, object obj, string @event) where T : XSocketController
        {
            var frame = new TextArgs(new JavaScriptSerializer().Serialize(obj), @event);
            foreach (var target in XSocketController.Open.OfType<T>().Where(expression))
            {
                target.Send(frame);
            }
        }
    }
}
