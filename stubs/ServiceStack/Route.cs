// Stand-in for ServiceStack (ServiceStack.Interfaces): the route attribute of request DTOs.
using System;

namespace ServiceStack
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class RouteAttribute : Attribute
    {
        public RouteAttribute(string path) : this(path, null) { }

        public RouteAttribute(string path, string verbs)
        {
            Path = path;
            Verbs = verbs;
        }

        public string Path { get; set; }

        public string Verbs { get; set; }
    }

    /// <summary>The catch-all route: the request DTO that answers any path that no other route matches.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class FallbackRouteAttribute : Attribute
    {
        public FallbackRouteAttribute(string path)
        {
            Path = path;
        }

        public string Path { get; set; }
    }
}
