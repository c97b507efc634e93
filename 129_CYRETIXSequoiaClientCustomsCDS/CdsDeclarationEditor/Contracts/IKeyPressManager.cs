/*
 * Contract that takes a key press with its Alt state, focused tab and declaration id, and raises
 * KeyPress events.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    using System;

    using CYRETIX.Sequoia.Client.Customs.CDS.Enum;

    public interface IKeyPressManager
    {
        void ManageKeyPress(bool altKey, char pressedKey, FocusedTab tab, Guid uniqueDeclarationId);

        event EventHandler<KeyPressedEventArgs> KeyPress;
    }
}
