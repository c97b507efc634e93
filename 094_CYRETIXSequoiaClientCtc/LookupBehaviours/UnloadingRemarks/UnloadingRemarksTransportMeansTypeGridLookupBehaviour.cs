/*
 * Handles the question-mark lookup in a grid of transport means rows. It acts only when the bound
 * property is "Type" and the row is a CtcTransportMeansViewObject. It opens the lookup dialog for
 * transport means types and writes the chosen code, parsed as an integer, into the row's Type.
 * SetViewObject keeps nothing, so each lookup depends only on the row passed to LookupAction. The
 * two services come from the constructor, and the logger is static.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.UnloadingRemarks
{
    /// <summary>
    /// Represents an Unloading Remarks Transport Means Type Lookup.
    /// </summary>
    public class UnloadingRemarksTransportMeansTypeGridLookupBehaviour : IGridLookupBehaviour<CtcUnloadingRemarksViewObject>
    {
        #region Globals

        private readonly ILookupDialogService m_LookupDialogService;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// One logger shared by every instance, named after the declaring type found by reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UnloadingRemarksTransportMeansTypeGridLookupBehaviour"/> class.
        /// </summary>
        /// <param name="lookupDialogService">The lookup dialog service.</param>
        /// <param name="lookupService">The lookup service.</param>
        public UnloadingRemarksTransportMeansTypeGridLookupBehaviour(ILookupDialogService lookupDialogService,
            ISequoiaEntityLookupService lookupService)
        {
            m_LookupDialogService = lookupDialogService;
            m_LookupService = lookupService;
        }

        #endregion

        #region Public Methods

        /// <summary>
        ///     Lookups the action.
        /// </summary>
        /// <param name="args">The <see cref="GridQuestionMarkArgs" /> instance containing the event data.</param>
        /// <param name="row">The row.</param>
        public void LookupAction(GridQuestionMarkArgs args, object row)
        {
            // Perform a lookup on the Transport Means Type
            if (args.BoundPropertyName == "Type")
            {
                // Check that the view object can be shown
                var ctcTransportMeansViewObject = row as CtcTransportMeansViewObject;
                // Rows of any other type are ignored without a message.
                if (ctcTransportMeansViewObject == null)
                {
                    return;
                }

                // The lookup arguments
                var lookupArgs = new Dictionary<string, object>
                                 {
                                     {"AutoFetchRecords", false},
                                     {"LookupText", args.EnteredText},
                                     {"Title", "Type of Transport Means"},
                                     {"Description", "Search for a type by code or description."},
                                     {"ClientLookupService", m_LookupService},
                                     {"SequoiaQuery", new SequoiaQuery("([Code] Like '%{0}%' OR [Description] Like '%{0}%')")},
                                     {"SequoiaEntityType", typeof (ICtcTransportMeansTypeLookup)},
                                     {"FilterColumns", new[] {"Code", "Description"}},
                                     {"GridBuilderName", "grid://ctcTransportMeansTypeGridBuilder"},
                                     {"Width", 292}, // Default Values
                                     {"Height", 470}
                                 };

                // The same presenter name is used by the destination trader behaviour's
                // LookupAccount.
                var lookupPresenterName = "lookupDialog://sequoiaEntityLookupDefault";

                Logger.Debug(x => x.Message("Invoking Lookup Dialog Service to perform lookup with lookup presenter name: [{0}]", lookupPresenterName));
                // The "as" cast gives null if the dialog returns nothing or an object of another
                // type.
                var typeOfTransportMeans = m_LookupDialogService.Lookup(lookupPresenterName, lookupArgs) as ICtcTransportMeansTypeLookup;

                // Check conversion
                int intCode;
                // The code must parse as an integer. If the code is "3", Type becomes 3. If it is
                // null or "A1", the method returns and Type is unchanged. Because this check
                // passes first, the int.Parse below cannot throw.
                if (typeOfTransportMeans == null || !Int32.TryParse(typeOfTransportMeans.Code, out intCode))
                {
                    return;
                }

                // Assign the result
                ctcTransportMeansViewObject.Type = int.Parse(typeOfTransportMeans.Code);
            }
        }

        /// <summary>
        ///     Sets the view object.
        /// </summary>
        /// <param name="viewObject">The view object.</param>
        public void SetViewObject(CtcUnloadingRemarksViewObject viewObject)
        {
        }

        #endregion
    }
}
