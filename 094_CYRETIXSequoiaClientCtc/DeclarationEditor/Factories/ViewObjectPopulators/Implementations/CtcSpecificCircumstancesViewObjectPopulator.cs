/*
 * Prepares the specific-circumstances part of a CTC declaration view object. It copies the stored
 * code into the selection, then appends one code/description entry to the available list for each
 * indicator-code lookup whose ValidFrom is earlier than now. The lookup service comes in through
 * the constructor. Any exception is logged and then rethrown to the caller.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.ViewObjectPopulators.Implementations
{
    public class CtcSpecificCircumstancesViewObjectPopulator : IViewObjectPopulator
    {
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
        /// <summary>
        /// One static logger per class, named after the declaring type that reflection finds,
        /// serves every instance.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
                MethodInfo.GetCurrentMethod().DeclaringType);

        public CtcSpecificCircumstancesViewObjectPopulator(ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
        }

        public void PopulateViewObject(CtcDeclarationViewObject viewObject)
        {
            try
            {
                // A null or empty stored code leaves SelectedSpecificCircumstances unchanged
                // rather than clearing it.
                if (!string.IsNullOrEmpty(viewObject.WrappedEntity.SpecificCircumstances))
                {
                    viewObject.SelectedSpecificCircumstances = viewObject.WrappedEntity.SpecificCircumstances;
                }
                
                Logger.Debug(x => x.Message("About to invoke LookupService to GetCtcDeclarationTypeLookups"));

                // Lookup is called when this expression is built. The typed range variable casts
                // each result only during the foreach, so a result of another type throws
                // InvalidCastException there, inside the try.
                var specificCircumsances =
                    (from ICtcSpecificCircumstanceIndicatorCodeLookup x in
                         m_SequoiaEntityLookupService.Lookup(
                             typeof(ICtcSpecificCircumstanceIndicatorCodeLookup),
                             new SequoiaQuery(string.Format("ValidFrom < '{0}'", DateTime.Now)))
                     select x);

                foreach (
                    var specificCircumstance in specificCircumsances)
                {
                    // Entries are appended without clearing the list, so a second call adds every
                    // code again.
                    viewObject.AvailableSpecificCircumstances.Add(
                        new CtcSpecificCircumstancesViewObject(specificCircumstance.Code,
                            specificCircumstance.Description));
                }
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unexpected error occurred when Invoking SequoiaEntityLookupService to fetch CircumstanceIndicatorCodeLookup")
                    .Exception(e));

                throw;
            }

        }
    }
}
