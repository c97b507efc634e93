/*
 * Flags for waybill buttons on bits 1, 2 and 4. For example, Master | MasterHouse gives 5.
 */
using System;

namespace CYRETIX.Sequoia.Client.Core.Enums
{
    [Flags]
    public enum WaybillButtonType
    {
        None = 0,
        Master = 1 << 0,
        House = 1 << 1,
        MasterHouse = 1 << 2
    }
    
}
