using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.UnloadingRemarks
{
    /// <summary>
    /// Represents an Unloading Remarks Additional Reference Type Grid Lookup behaviour.
    /// </summary>
    public class UnlaodingRemarksAdditionalReferenceTypeGridLookupBehaviour : IGridLookupBehaviour<CtcUnloadingRemarksViewObject>
    {
        #region Fields

        private readonly ILookupHandler m_LookupHandler;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UnlaodingRemarksAdditionalReferenceTypeGridLookupBehaviour" /> class.
        /// </summary>
        /// <param name="lookupHandler">The lookup handler.</param>
        public UnlaodingRemarksAdditionalReferenceTypeGridLookupBehaviour(ILookupHandler lookupHandler)
        {
            m_LookupHandler = lookupHandler;
        }

        #endregion

        #region IGridLookupBehaviour Members

        /// <summary>
        /// Lookups the action.
        /// </summary>
        /// <param name="args">The <see cref="GridQuestionMarkArgs" /> instance containing the event data.</param>
        /// <param name="row">The row.</param>
        public void LookupAction(GridQuestionMarkArgs args, object row)
        {
            // Perform a lookup on the Additional Reference Type.
            if (args.BoundPropertyName == "Type")
                m_LookupHandler.HandleLookup<ICtcAdditionalReferenceTypeLookup>(args.EnteredText, row, "Type", "Code", null, "CtcAdditionalReferenceTypeLookupInformation");
        }

        /// <summary>
        /// Sets the view object.
        /// </summary>
        /// <param name="viewObject">The view object.</param>
        public void SetViewObject(CtcUnloadingRemarksViewObject viewObject)
        {
        }

        #endregion
    }
}
