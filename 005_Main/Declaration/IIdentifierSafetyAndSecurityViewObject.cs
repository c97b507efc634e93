/*
 * Read-only identity of a safety and security declaration: its Guid key and its local reference
 * number.
 */
using System;

namespace CYRETIX.Sequoia.Client.Interface.Declaration
{
    public interface IIdentifierSafetyAndSecurityViewObject
    {
        Guid PrimaryKey { get; }

        string LocalReferenceNumber { get; }
    }
}
