// Written for the build: the operation attribute that 193's shipment service marks an operation with
// ([Secured(new[] { SequoiaPrivileges.Full, ... })]) and the privileges it names; no file held them. A plain marker:
// it names the privileges the operation is meant for; nothing in the first commit reads it.
using System;

namespace CYRETIX.Sequoia.Service.Common.Authorization
{
    /// <summary>The privileges a user of Sequoia can hold.</summary>
    public enum SequoiaPrivileges
    {
        Full,
        Sea,
        Air,
        Customs,
        Finance,
        Trucking,
        ExportOps,
        ImportOps
    }

    /// <summary>Names the privileges that the operation it marks is meant for.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class SecuredAttribute : Attribute
    {
        public SecuredAttribute(SequoiaPrivileges[] privileges)
        {
            Privileges = privileges;
        }

        public SequoiaPrivileges[] Privileges { get; private set; }
    }
}
