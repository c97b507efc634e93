/*
 * Prepares the declaration-type security part of a CTC declaration view object. It copies the
 * stored security indicator into the selection, then fetches security lookups whose ValidFrom is
 * earlier than now. Each result becomes a code/description entry in
 * AvailableDeclarationTypeSecurities. Failures are logged with the exception and then rethrown.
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
    internal class DeclarationTypeSecurityViewObjectPopulator : IViewObjectPopulator
    {
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        
        public DeclarationTypeSecurityViewObjectPopulator(ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
        }

        public void PopulateViewObject(CtcDeclarationViewObject viewObject)
        {
            try
            {
                // Only null is tested here, so an empty string is still copied into
                // SelectedDeclarationTypeSecurity.
                if (viewObject.WrappedEntity.SecurityIndicator != null)
                {
                    viewObject.SelectedDeclarationTypeSecurity = viewObject.WrappedEntity.SecurityIndicator;
                }
                Logger.Debug(x => x.Message("About to invoke LookupService to GetCtcDeclarationTypeSecurityLookups"));

                // The filter embeds DateTime.Now formatted by string.Format under the current
                // culture, so the literal's layout follows the machine's settings.
                var declarations =
                    (from ICtcDeclarationTypeSecurityLookup x in
                         m_SequoiaEntityLookupService.Lookup(
                             typeof(ICtcDeclarationTypeSecurityLookup),
                             new SequoiaQuery(string.Format("ValidFrom < '{0}'", DateTime.Now)))
                     select x);

                foreach (
                    var declaration in declarations)
                {
                    // The list is added to, never cleared, so repeated calls duplicate its
                    // entries.
                    viewObject.AvailableDeclarationTypeSecurities.Add(
                        new DeclarationTypeSecurityViewObject(declaration.Code,
                            declaration.Description));
                }
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unexpected error occurred when Invoking SequoiaEntityLookupService to fetch CtcDeclarationTypeSecurity values")
                    .Exception(e));

                // The bare throw keeps the original stack trace after the error is logged.
                throw;
            }
        }
    }
}
