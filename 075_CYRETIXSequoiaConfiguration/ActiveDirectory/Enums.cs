/*
 * Bit-flag enums that let callers combine picker search locations and object types with bitwise
 * OR.
 */
using System;

namespace CYRETIX.Sequoia.Configuration.ActiveDirectory
{
    [Flags]
    public enum Locations
    {
        None = 0,
        LocalComputer = 0x00000001,
        JoinedDomain = 0x00000002,
        EnterpriseDomain = 0x00000004,
        GlobalCatalog = 0x00000008,
        ExternalDomain = 0x00000010,
        Workgroup = 0x00000020,
        UserEntered = 0x00000040,
        /// <summary>
        /// Union of the seven single bits above: 0x01+0x02+0x04+0x08+0x10+0x20+0x40 = 0x7F.
        /// </summary>
        All = 0x0000007F
    }

    [Flags]
    public enum ObjectTypes
    {
        None = 0,
        Users = 0x00000001,
        Groups = 0x00000002,
        Computers = 0x00000004,
        Contacts = 0x00000008,
        BuiltInGroups = 0x00000010,
        WellKnownPrincipals = 0x00000020,
        ServiceAccounts = 0x00000040,
        /// <summary>
        /// Again 0x7F, with every one of the seven type bits set.
        /// </summary>
        All = 0x0000007F
    }
}
