/*
 * Prepares the declaration-type part of a CTC declaration view object. It copies the declaration's
 * stored type code into the selection, then queries the entity lookup service for declaration-type
 * lookups valid from before the current time. Each result is appended as a code/description pair
 * to AvailableDeclarationTypes. Errors are logged and rethrown.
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
    internal class DeclarationTypeViewObjectPopulator : IViewObjectPopulator
    {
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
                MethodInfo.GetCurrentMethod().DeclaringType);

        public DeclarationTypeViewObjectPopulator(ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
        }

        public void PopulateViewObject(CtcDeclarationViewObject viewObject)
        {
            try
            {
                // A null or empty stored type keeps whatever SelectedDeclarationType already held.
                if (!string.IsNullOrEmpty(viewObject.WrappedEntity.DeclarationType))
                {
                    viewObject.SelectedDeclarationType = viewObject.WrappedEntity.DeclarationType;
                }
                
                Logger.Debug(x => x.Message("About to invoke LookupService to GetCtcDeclarationTypeLookups"));

                // The cast to ICtcDeclarationTypeLookup is deferred until the foreach below. An
                // unexpected result type fails there with InvalidCastException and reaches the
                // catch.
                var declarations =
                    (from ICtcDeclarationTypeLookup x in
                         m_SequoiaEntityLookupService.Lookup(
                             typeof(ICtcDeclarationTypeLookup),
                             new SequoiaQuery(string.Format("ValidFrom < '{0}'", DateTime.Now)))
                     select x);

                foreach (
                    var declaration in declarations)
                {
                    // Nothing clears AvailableDeclarationTypes first, so each call appends the
                    // whole lookup set again.
                    viewObject.AvailableDeclarationTypes.Add(
                        new DeclarationTypeViewObject(declaration.Code,
                            declaration.Description));
                }
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unexpected error occurred when Invoking SequoiaEntityLookupService to fetch CtcDeclarationTypes")
                    .Exception(e));

                throw;
            }

        }
    }
}
