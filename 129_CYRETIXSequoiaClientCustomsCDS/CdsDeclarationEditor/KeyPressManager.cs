/*
 * Passes a key press, with the focused tab and declaration id, to any KeyPress subscribers as a
 * KeyPressedEventArgs.
 */
using System;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.Enum;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class KeyPressManager:IKeyPressManager
    {
        public void ManageKeyPress(bool altKey, char pressedKey, FocusedTab tab, Guid uniqueDeclarationId)
        {
            // With no subscribers the key press is simply dropped.
            if (KeyPress != null)
            {
                KeyPress(this, new KeyPressedEventArgs
                                   {
                                       FocusedTab = tab, 
                                       UniqueDeclarationId = uniqueDeclarationId, 
                                       PressedKey = pressedKey, 
                                       AltKey = altKey
                                   });
            }
        }


        public event EventHandler<KeyPressedEventArgs> KeyPress;
    }
}
