using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.UnloadingRemarks
{
    /// <summary>
    ///     Represents Unloading Remarks Office of Destination lookup behaviour
    /// </summary>
    public class UnloadingRemarksOfficeOfDestinationLookupBehaviour : ILookupBehaviour<CtcUnloadingRemarksViewObject>
    {
        #region Globals

        private readonly ILookupHandler m_LookupHandler;
        private CtcUnloadingRemarksViewObject m_ViewObject;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UnloadingRemarksOfficeOfDestinationLookupBehaviour"/> class.
        /// </summary>
        /// <param name="commandFactory">The command factory.</param>
        /// <param name="lookupHandler">The lookup handler.</param>
        public UnloadingRemarksOfficeOfDestinationLookupBehaviour(IDelegateCommandFactory commandFactory, ILookupHandler lookupHandler)
        {
            m_LookupHandler = lookupHandler;
            CreateCommands(commandFactory);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the lookup command.
        /// </summary>
        /// <value>The lookup command.</value>
        public ICommand LookupCommand { get; private set; }

        #endregion

        #region Methods

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
        }

        private void LookupCommandHandler(string filter)
        {
            m_LookupHandler.HandleLookup<IOfficeOfDestinationLookup>(filter, m_ViewObject, "DestinationCustomsOffice",
            "ReferenceNumber", null, "CtcDestinationCustomsOfficeLookupInformation");
        }

        /// <summary>
        /// Sets the view object.
        /// </summary>
        /// <param name="viewObject">The view object.</param>
        public void SetViewObject(CtcUnloadingRemarksViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }

        #endregion
    }
}
