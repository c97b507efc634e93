/*
 * Flags choosing which barcode label buttons to show. Master | House gives 3, meaning both.
 */
using System;

namespace CYRETIX.Sequoia.Client.Core.Enums
{
    [Flags]
    public enum BarcodeLabelButtonType
    {
        None = 0,
        Master = 1,
        House = 2
    }
}
