// Stand-in for ServiceStack (ServiceStack.Interfaces): the attributes that describe a request DTO and its members to API viewers.
using System;

namespace ServiceStack
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class ApiAttribute : Attribute
    {
        public ApiAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true, Inherited = true)]
    public class ApiMemberAttribute : Attribute
    {
        public string Description { get; set; }

        public bool IsRequired { get; set; }
    }
}
