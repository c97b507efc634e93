// Stand-in for ServiceStack (ServiceStack, ServiceStack.Interfaces, Funq): a small working self-host over HttpListener. The host
// finds the request DTOs ([Route]) and the services (Service subclasses with a public Any or verb-named method taking the DTO) in
// the assemblies it is given; a request whose verb and path match a route fills a new DTO from the path variables and the query
// string, the service is built through the container (constructor arguments from its adapter) and its answer goes back as JSON.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using ServiceStack.Configuration;
using ServiceStack.Text;

namespace Funq
{
    public class Container
    {
        /// <summary>Ask the adapter before Funq's own registrations (which this stand-in does not hold, so the adapter answers either way).</summary>
        public bool CheckAdapterFirst { get; set; }

        public IContainerAdapter Adapter { get; set; }

        /// <summary>The adapter's instance of <paramref name="type"/>, or null.</summary>
        public object TryResolve(Type type)
        {
            if (Adapter == null)
            {
                return null;
            }

            return typeof(IContainerAdapter).GetMethod("TryResolve").MakeGenericMethod(type).Invoke(Adapter, null);
        }

        /// <summary>Creates <paramref name="type"/> by its widest public constructor, each argument resolved through the adapter.</summary>
        public object AutoWire(Type type)
        {
            ConstructorInfo constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            object[] arguments = constructor.GetParameters().Select(p =>
            {
                object argument = TryResolve(p.ParameterType);
                if (argument == null)
                {
                    throw new InvalidOperationException(string.Format("Unable to resolve [{0}] for [{1}]", p.ParameterType, type));
                }

                return argument;
            }).ToArray();
            return constructor.Invoke(arguments);
        }
    }
}

namespace ServiceStack
{
    /// <summary>The base of a service: its public Any (or Get, Post, …) methods answer the request DTO they take.</summary>
    public abstract class Service
    {
        /// <summary>The files the service can hand back: those beside the host program.</summary>
        public ServiceStack.IO.IVirtualPathProvider VirtualFileSources { get; set; } = new FileSystemVirtualFiles(AppDomain.CurrentDomain.BaseDirectory);
    }

    public abstract class AppSelfHostBase : IDisposable
    {
        private readonly List<KeyValuePair<RouteAttribute, Type>> m_Routes = new List<KeyValuePair<RouteAttribute, Type>>();
        private readonly Dictionary<Type, MethodInfo[]> m_Handlers = new Dictionary<Type, MethodInfo[]>();
        private HttpListener m_Listener;

        protected AppSelfHostBase(string serviceName, params Assembly[] assembliesWithServices)
        {
            ServiceName = serviceName;
            foreach (Type type in assembliesWithServices.SelectMany(a => a.GetTypes()))
            {
                foreach (RouteAttribute route in type.GetCustomAttributes(typeof(RouteAttribute), true))
                {
                    m_Routes.Add(new KeyValuePair<RouteAttribute, Type>(route, type));
                }

                if (typeof(Service).IsAssignableFrom(type) && !type.IsAbstract)
                {
                    foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => m.DeclaringType != typeof(object) && m.GetParameters().Length == 1))
                    {
                        Type requestType = method.GetParameters()[0].ParameterType;
                        m_Handlers[requestType] = (m_Handlers.ContainsKey(requestType) ? m_Handlers[requestType] : new MethodInfo[0]).Concat(new[] { method }).ToArray();
                    }
                }
            }
        }

        public string ServiceName { get; private set; }

        public Funq.Container Container { get; private set; }

        public abstract void Configure(Funq.Container container);

        public AppSelfHostBase Init()
        {
            // Container is set only here, so it is null until Init runs; ServiceStack's host
            // builds its container in its constructor.
            Container = new Funq.Container();
            Configure(Container);
            return this;
        }

        /// <summary>Listens on <paramref name="urlBase"/> (e.g. http://localhost:9011/) until <see cref="Stop"/>.</summary>
        public AppSelfHostBase Start(string urlBase)
        {
            m_Listener = new HttpListener();
            m_Listener.Prefixes.Add(urlBase.EndsWith("/") ? urlBase : urlBase + "/");
            m_Listener.Start();
            HttpListener listener = m_Listener;
            Task.Factory.StartNew(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }

                    Task.Factory.StartNew(() => Handle(context));
                }
            }, TaskCreationOptions.LongRunning);
            return this;
        }

        public void Stop()
        {
            if (m_Listener != null && m_Listener.IsListening)
            {
                m_Listener.Stop();
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private void Handle(HttpListenerContext context)
        {
            int status = 200;
            string body;
            try
            {
                object request = null;
                MethodInfo handler = null;
                string verb = context.Request.HttpMethod;
                foreach (KeyValuePair<RouteAttribute, Type> route in m_Routes)
                {
                    bool verbMatches = string.IsNullOrEmpty(route.Key.Verbs)
                        || route.Key.Verbs.Split(',', ' ').Any(v => v.Equals(verb, StringComparison.OrdinalIgnoreCase));
                    Dictionary<string, string> variables = verbMatches ? Match(route.Key.Path, context.Request.Url.AbsolutePath) : null;
                    if (variables == null || !m_Handlers.ContainsKey(route.Value))
                    {
                        continue;
                    }

                    foreach (string key in context.Request.QueryString.AllKeys.Where(k => k != null && !variables.ContainsKey(k)))
                    {
                        variables[key] = context.Request.QueryString[key];
                    }

                    // The DTO is filled only from path variables and query-string values and the
                    // request body is never read, whereas ServiceStack also fills the DTO from a
                    // POST or PUT body.
                    request = Populate(route.Value, variables);
                    MethodInfo[] methods = m_Handlers[route.Value];
                    handler = methods.FirstOrDefault(m => m.Name.Equals(verb, StringComparison.OrdinalIgnoreCase))
                        ?? methods.FirstOrDefault(m => m.Name == "Any");
                    if (handler != null)
                    {
                        break;
                    }
                }

                // A path that no [Route] matches gets this 404 even when a [FallbackRoute] DTO
                // exists, because this host never looks at that attribute; ServiceStack hands such
                // paths to the fallback DTO.
                if (handler == null)
                {
                    status = 404;
                    body = new Dictionary<string, string> { { "Message", "No service for " + verb + " " + context.Request.Url.AbsolutePath } }.ToJson();
                }
                else
                {
                    object service = Container.AutoWire(handler.DeclaringType);
                    // Whatever the handler returns is written as JSON by its declared return type.
                    // An HttpResult therefore goes out as a serialized object, not as the file's
                    // bytes with its content type as ServiceStack sends it. The response is JSON
                    // whatever format the client asks for.
                    body = JsonSerializer.SerializeToString(handler.Invoke(service, new[] { request }), handler.ReturnType);
                }
            }
            catch (Exception ex)
            {
                Exception error = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                status = 500;
                // The error fields sit at the top level of the JSON, whereas ServiceStack nests
                // ErrorCode and Message inside a ResponseStatus object.
                body = new Dictionary<string, string> { { "ErrorCode", error.GetType().Name }, { "Message", error.Message } }.ToJson();
            }

            byte[] bytes = Encoding.UTF8.GetBytes(body ?? string.Empty);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>The path variables when <paramref name="path"/> matches the route <paramref name="template"/>, else null.</summary>
        private static Dictionary<string, string> Match(string template, string path)
        {
            string[] parts = template.Trim('/').Split('/');
            string[] segments = path.Trim('/').Split('/');
            if (parts.Length != segments.Length)
            {
                return null;
            }

            var variables = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < parts.Length; i++)
            {
                if (parts[i].StartsWith("{") && parts[i].EndsWith("}"))
                {
                    variables[parts[i].Substring(1, parts[i].Length - 2)] = Uri.UnescapeDataString(segments[i]);
                }
                else if (!parts[i].Equals(segments[i], StringComparison.OrdinalIgnoreCase))
                {
                    return null;
                }
            }

            return variables;
        }

        private static object Populate(Type requestType, Dictionary<string, string> values)
        {
            object request = Activator.CreateInstance(requestType);
            foreach (PropertyInfo property in requestType.GetProperties().Where(p => p.CanWrite))
            {
                string value;
                if (values.TryGetValue(property.Name, out value))
                {
                    property.SetValue(request, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(value), null);
                }
            }

            return request;
        }
    }
}
