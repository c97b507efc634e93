using CYRETIX.Sequoia.Client.Ctc.CtcControls.PlaceOfAction;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.PlaceOfAction
{
    /// <summary>
    /// Represents a Place Of Action lookup behaviour
    /// </summary>
    public class PlaceOfActionLookupBehaviour : ILookupBehaviour<CtcPlaceOfActionViewObject>
    {
        #region Fields

        private readonly ILookupHandler m_LookupHandler;

        #endregion

        #region Globals

        private CtcPlaceOfActionViewObject m_ViewObject;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PlaceOfActionLookupBehaviour"/> class.
        /// </summary>
        /// <param name="lookupHandler">The lookup handler.</param>
        /// <param name="commandFactory">The command factory.</param>
        public PlaceOfActionLookupBehaviour(ILookupHandler lookupHandler, IDelegateCommandFactory commandFactory)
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

        /// <summary>
        /// Sets the view object.
        /// </summary>
        /// <param name="viewObject">The view object.</param>
        public void SetViewObject(CtcPlaceOfActionViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
        }

        private void LookupCommandHandler(string filter)
        {
            var title = m_ViewObject.PlaceOfActionType == PlaceOfActionTypeEnum.PlaceOfLoading
                        ? "Place Of Loading"
                        : "Place Of Unloading";

            m_LookupHandler.HandleLookup<IUnLocationLookup>(filter, m_ViewObject, "PlaceOfActionSummary", "Code", null,title);
        }

        #endregion
    }
}
