using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Factories.UnloadingRemarksSanitisers
{
    /// <summary>
    ///     Sanitiser which removes all blank rows in unloading remarks <see cref="CtcUnloadingRemarksViewObject" />
    /// </summary>
    public class UnloadingRemarksBlankRowRemovalSanitizer : ICtcUnloadingRemarksSanitiser
    {
        /// <summary>
        ///     Priority from 0-1000 where 0 executed first and 1000 is executed last. Default value is 150, which sits above the
        ///     baseline sanitisation that is done at priority 100.
        /// </summary>
        public int Priority
        {
            get { return 10; }
        }

        /// <summary>
        ///     Flags if the santitiser is executed by default during validation. When set to true, if santitation is triggered
        ///     against a ViewObject during any validation (including non view specific ie form validation) - the sanitiser will
        ///     be executed against the ViewObject passed to the sanitation method.
        ///     When false, the sanitiser will only be executed for sanitisation on Save and Sanitise functions.
        /// </summary>
        public bool ExecuteSanitiserWhenValidating
        {
            get { return false; }
        }

        /// <summary>
        ///     Implementation of ICtcUnloadingRemarksSanitiser. This removes all blank rows on viewObjectToSanitise
        /// </summary>
        /// <param name="viewObjectToSanitise">The viewObject containing the wrapped entity to sanitise.</param>
        public void Sanitise(CtcUnloadingRemarksViewObject viewObjectToSanitise)
        {
            viewObjectToSanitise.RemoveBlankRows();
        }
    }
}
