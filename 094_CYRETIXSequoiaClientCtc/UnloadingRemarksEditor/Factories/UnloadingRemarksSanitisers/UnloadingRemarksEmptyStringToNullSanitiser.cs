using System.Linq;
using System.Reflection;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.StringHandling;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Factories.UnloadingRemarksSanitisers
{
    /// <summary>
    ///     Sanitiser which converts empty string values in a <see cref="ICtcUnloadingRemarks" />
    ///     instance to null so particular validation conditions trigger - Cursor requirement for null rather than empty string
    ///     for validation.
    /// </summary>
    public class UnloadingRemarksEmptyStringToNullSanitiser : ICtcUnloadingRemarksSanitiser
    {
        /// <summary>
        ///     Priority from 0-1000 where 0 executed first and 1000 is executed last. Default value is 150, which sits above the
        ///     baseline sanitisation that is done at priority 100.
        /// </summary>
        public int Priority
        {
            get { return 300; }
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
        ///     Implementation of ICtcUnloadingRemarksSanitiser. This will empty string references on the wrapped
        ///     <see cref="ICtcUnloadingRemarks" /> to null.
        /// </summary>
        /// <param name="viewObjectToSanitise">The viewObject containing the wrapped entity to sanitise.</param>
        public void Sanitise(CtcUnloadingRemarksViewObject viewObjectToSanitise)
        {
            var wrappedEntity = viewObjectToSanitise.WrappedEntity;
            var entityStringPropertiesToConvert = wrappedEntity.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
            SequoiaEntityEmptyStringToNullConverter.ConvertEmptyStringsToNull(entityStringPropertiesToConvert, wrappedEntity);
        }
    }
}
