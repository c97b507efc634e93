/*
 * Immutable carrier of a pressed key, whether Alt was held and which tab had focus; values are
 * fixed by the constructor because every setter is private.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.Enum;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class KeyCombinationPressedArgs
    {
        public bool AltKeyPressed { private set; get; }
        public char PressedKey { private set; get; }
        public FocusedTab FocusedTab { private set; get; }

        public KeyCombinationPressedArgs(bool altKeyPressed, char pressedKey, FocusedTab focusedTab)
        {
            AltKeyPressed = altKeyPressed;
            PressedKey = pressedKey;
            FocusedTab = focusedTab;
        }
    }
}
