// Stand-in for XSockets.NET (XSockets.Core): the server, a small working replacement handing the websocket work on to websocket-sharp.
// Each controller type (an XSocketController) is served at the path of its name; each connection gets a controller of its own
// (Opened/Closed), the {"event":…,"data":…} frames the client sends go to xsockets.subscribe/xsockets.unsubscribe or to the
// controller's action of the event's name (data: its argument as JSON), and what the controller sends goes back as such frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.Script.Serialization;
using WebSocketSharp;
using WebSocketSharp.Server;
using XSockets.Core.Common.Socket;
using XSockets.Core.Common.Socket.Event.Interface;
using XSockets.Core.XSocket.Model;

namespace XSockets.Core.XSocket
{
    public class XSocketServerContainer
    {
        private WebSocketServer m_Server;

        /// <summary>Listens at <paramref name="uri"/> (ws://host:port) for the controllers of the loaded assemblies that use XSockets.</summary>
        public void StartServers(string uri)
        {
            var server = new WebSocketServer(uri);
            var xsockets = typeof(XSocketController).Assembly.GetName().Name;
            var controllerTypes = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic && a.GetReferencedAssemblies().Any(r => r.Name == xsockets)).SelectMany(GetControllerTypes);
            foreach (var type in controllerTypes)
            {
                server.AddWebSocketService("/" + type.Name, () => new Connection(type));
            }
            server.Start();
            m_Server = server;
        }

        public void StopServers()
        {
            m_Server?.Stop();
            m_Server = null;
        }

        private static IEnumerable<Type> GetControllerTypes(Assembly assembly)
        {
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                types = ex.Types.Where(t => t != null).ToArray();
            }
            return types.Where(t =>
            {
                try
                {
                    return t.IsClass && !t.IsAbstract && typeof(XSocketController).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null;
                }
                catch (TypeLoadException)
                {
                    return false; // a type whose fields need an assembly that is not here is no controller
                }
            }).ToList();
        }

        private class Connection : WebSocketBehavior, ISocketWrapper
        {
            private static readonly JavaScriptSerializer Json = new JavaScriptSerializer();
            private readonly XSocketController m_Controller;

            public Connection(Type controllerType)
            {
                m_Controller = (XSocketController)Activator.CreateInstance(controllerType);
                m_Controller.Socket = this;
            }

            void ISocketWrapper.Send(ITextArgs textArgs)
            {
                Send(Json.Serialize(new Dictionary<string, object> { { "event", textArgs.@event }, { "data", textArgs.data } }));
            }

            protected override void OnOpen()
            {
                m_Controller.Opened();
            }

            protected override void OnClose(CloseEventArgs e)
            {
                m_Controller.Closed();
            }

            protected override void OnMessage(MessageEventArgs e)
            {
                try
                {
                    var frame = Json.Deserialize<Dictionary<string, object>>(e.Data);
                    var @event = frame["event"] as string;
                    var data = frame["data"] as string;
                    if (string.Equals(@event, "xsockets.subscribe", StringComparison.OrdinalIgnoreCase))
                    {
                        m_Controller.Subscribe(Json.Deserialize<XSubscriptions>(data));
                    }
                    else if (string.Equals(@event, "xsockets.unsubscribe", StringComparison.OrdinalIgnoreCase))
                    {
                        m_Controller.Unsubscribe(Json.Deserialize<XSubscriptions>(data));
                    }
                    else
                    {
                        var action = m_Controller.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                            .FirstOrDefault(m => string.Equals(m.Name, @event, StringComparison.OrdinalIgnoreCase) && !m.IsSpecialName
                                && m.DeclaringType != typeof(XSocketController) && m.DeclaringType != typeof(object) && m.GetParameters().Length <= 1);
                        var parameters = action?.GetParameters();
                        action?.Invoke(m_Controller, parameters.Length == 0 ? null : new[] { Json.Deserialize(data ?? "null", parameters[0].ParameterType) });
                    }
                }
                catch (Exception ex)
                {
                    m_Controller.Failed(ex is TargetInvocationException ? ex.InnerException : ex);
                }
            }
        }
    }
}
