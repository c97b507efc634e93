// Written for the build: SetupCommands, which the consignment security declaration presenter's constructor calls and no
// file held: each command the view and its grids bind, handed to the handler of the same name in the presenter (the
// UN/LOCODE look-ups to their lookup managers, made just before).
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Transportation.Csd
{
    public partial class ConsignmentSecurityDeclarationPresenter
    {
        /// <summary>
        /// Creates every command through the factory, all with object as the type argument, and
        /// binds each to its handler. The commands on the view come first, then the UN location
        /// lookups, then the four kept in fields.
        /// </summary>
        private void SetupCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            DeleteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler);
            PrintCommand = delegateCommandFactory.CreateDelegateCommand<object>(PrintCommandHandler);
            GeneratePdfCommand = delegateCommandFactory.CreateDelegateCommand<object>(GeneratePdfCommandHandler);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            ClearReceivedFromRegulatedAgentCommand = delegateCommandFactory.CreateDelegateCommand<object>(ClearReceivedFromRegulatedAgentCommandHandler);
            ClearExceptionCommand = delegateCommandFactory.CreateDelegateCommand<object>(ClearExceptionCommandHandler);
            // The four location lookups are bound to their own lookup managers' handlers, not the
            // presenter's. A manager that is still null makes its line throw, so the managers must
            // exist before this runs.
            LookupOriginCommand = delegateCommandFactory.CreateDelegateCommand<object>(m_OriginUnlocationLookupManager.LookupUnLocationCommandHandler);
            LookupDestinationCommand = delegateCommandFactory.CreateDelegateCommand<object>(m_DestinationUnlocationLookupManager.LookupUnLocationCommandHandler);
            LookupFirstTransferPointCommand = delegateCommandFactory.CreateDelegateCommand<object>(m_FirstTransferPointUnlocationLookupManager.LookupUnLocationCommandHandler);
            LookupSecondTransferPointCommand = delegateCommandFactory.CreateDelegateCommand<object>(m_SecondTransferPointUnlocationLookupManager.LookupUnLocationCommandHandler);
            // Kept in fields rather than properties: one add and delete pair for screening
            // methods, one for other regulated agents.
            m_AddScreeningMethodCommand = delegateCommandFactory.CreateDelegateCommand<object>(AddScreeningMethodHandler);
            m_DeleteScreeningMethodCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteScreeningMethodHandler);
            m_AddOtherRegulatedAgentCommand = delegateCommandFactory.CreateDelegateCommand<object>(AddOtherRegulatedAgentHandler);
            m_DeleteOtherRegulatedAgentCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteOtherRegulatedAgentHandler);
        }
    }
}
