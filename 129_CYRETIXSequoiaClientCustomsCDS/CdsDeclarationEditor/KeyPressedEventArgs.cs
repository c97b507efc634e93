/*
 * Mutable event data pairing a key press, its Alt state and the focused tab with a declaration
 * Guid.
 */
using System;
using CYRETIX.Sequoia.Client.Customs.CDS.Enum;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class KeyPressedEventArgs : EventArgs
    {
        public Guid UniqueDeclarationId { get; set; }
        public bool AltKey;
        public char PressedKey;
        public FocusedTab FocusedTab;
    }
}
