/*
 * Transit menu category keys; CtcMenu and MainMenu share one value, so either one matches.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Constants
{
    public class CategoryNames
    {
        public const string TransitMovementMenu = "subMenu://cds//transitMovementMenu";
        public const string CtcMenu = "CtcList";
		public const string MainMenu = "CtcList";
    }
}
