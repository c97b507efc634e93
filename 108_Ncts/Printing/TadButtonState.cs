/*
 * Chooses the print button the reprint view displays; DontDisplay shows none.
 */
namespace CYRETIX.Sequoia.Client.Ncts.Printing
{
    public enum TadButtonState
    {
        Tsad,
        Tad,
        DontDisplay
    }
}
