/*
 * Decides whether a declaration may be acted on by first requiring a badge and then naming the
 * import or export role types to authorise. BeforeAuthorisationCheck runs the badge test and, when
 * it fails, swaps DialogInstruction for the no-badge message; a later passing check puts the saved
 * instruction back. GetRoleTypesToAuthorise picks the role pair from the declaration type alone.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.AuthorisationProviders;

namespace CYRETIX.Sequoia.Client.Customs.UK.AuthorisationProviders
{
    public class DeclarationModeAndTypeAuthorisationProvider : CheckMultipleRoleAuthorsationProvider
    {
        
        /// <summary>
        /// Holds DialogInstruction as it was before any badge error was shown; it is captured
        /// whenever a check runs while this field is still null or empty.
        /// </summary>
        private string m_OriginalMessage;

        public DeclarationModeAndTypeAuthorisationProvider(string actionKey)
            : base(actionKey)
        {
        }

        /// <summary>
        /// C21Declaration is tested before Declaration; any other parameter, including null, throws
        /// ArgumentException.
        /// </summary>
        protected override bool BeforeAuthorisationCheck(object commandParameter)
        {
            var c21Declaration = commandParameter as C21Declaration;
            if (c21Declaration != null)
            {
                return BeforeAuthorisationCheckDeclaration(c21Declaration);
            }
            var declaration = commandParameter as Declaration;
            if (declaration != null)
            {
                return BeforeAuthorisationCheckDeclaration(declaration);
            }
            throw new ArgumentException("commandParameter");
           
        }

       

        private bool BeforeAuthorisationCheckDeclaration(Declaration declaration)
        {
            if (string.IsNullOrEmpty(m_OriginalMessage))
            {
                m_OriginalMessage = DialogInstruction;
            }

            // OLE declarations carry their badge on the OfflineEntry and all others on the
            // SadHeader; the OLE type row is looked up through the declaration's own
            // PersistenceManager.
            if (((DeclarationDataRow)declaration).DeclarationType == DeclarationTypeDataRow.OLE(((FensaFen.Persistence.Entity)declaration).PersistenceManager))
            {
                if (((DeclarationDataRow)declaration).OfflineEntry.Badge.IsBusinessObjectNull())
                {
                    DialogInstruction = Resources.DeclarationModeAndTypeAuthorisationProviderNoBadgeCodeSpecifiedErrorMessage;
                    return false;
                }
            } else
            {
                if (((DeclarationDataRow)declaration).SadHeader.Badge.IsBusinessObjectNull())
                {
                    DialogInstruction = Resources.DeclarationModeAndTypeAuthorisationProviderNoBadgeCodeSpecifiedErrorMessage;
                    return false;
                }
                
                
            }
            // Restores the saved instruction so that an error message from an earlier failed check
            // does not linger.
            DialogInstruction = m_OriginalMessage;
            return true;

        }
        private bool BeforeAuthorisationCheckDeclaration(C21Declaration declaration)
        {
            if (string.IsNullOrEmpty(m_OriginalMessage))
            {
                m_OriginalMessage = DialogInstruction;
            }
            if(((C21Declaration)declaration).Badge.IsBusinessObjectNull())
            {
                DialogInstruction = Resources.DeclarationModeAndTypeAuthorisationProviderNoBadgeCodeSpecifiedErrorMessage;
                return false;
            }

            DialogInstruction = m_OriginalMessage;
            return true;
        }

        protected override string[] GetRoleTypesToAuthorise(object parameter)
        {
            var c21Declaration = parameter as C21Declaration;
            if (c21Declaration != null)
            {
                return GetRoleTypesToAuthoriseDeclaration(c21Declaration);
            }
            // Any parameter that is not a C21Declaration is passed on through an as-cast to
            // Declaration.
            return GetRoleTypesToAuthoriseDeclaration(parameter as Declaration);
            
        }

       
        private string[] GetRoleTypesToAuthoriseDeclaration(C21Declaration declaration)
        {
            if (!((DeclarationTypeDataRow)declaration.DeclarationType).IsImport)
            {
                return new string[] { "EA", "EO" };
            }
            return new string[] { "IA", "IO" };
        }
        private string[] GetRoleTypesToAuthoriseDeclaration(Declaration declaration)
        {
            // An OLE declaration gets the export pair before its IsImport flag is consulted.
            // Unlike DeclarationAuthorisationTypeProvider, no agent inventory or job header
            // narrows the result to a single code.
            if (((DeclarationDataRow)declaration).DeclarationType == DeclarationTypeDataRow.OLE(((FensaFen.Persistence.Entity)declaration).PersistenceManager))
            {
                return new string[] { "EA", "EO" };
            }
            if (!((DeclarationTypeDataRow)((DeclarationDataRow)declaration).DeclarationType).IsImport)
            {
                return new string[] { "EA", "EO" };
            }
            return new string[] { "IA", "IO" };

        }
    }
}
