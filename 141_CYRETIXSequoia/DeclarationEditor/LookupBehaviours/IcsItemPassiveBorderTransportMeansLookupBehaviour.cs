/*
 * Handles the lookup button in the grid of passive border transport means on a house consignment
 * item, choosing the lookup from the column the user is in. LookupAction receives the grid's
 * arguments and the row. Type and Nationality are sent to the shared lookup handler.
 * TypeIdentification opens the generic entity lookup dialog itself and stores a numeric code on
 * the row. SetViewObject keeps the declaration view object, but changes are made only to the row
 * passed in.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ics.Constants;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.LookupBehaviours
{
    public class IcsItemPassiveBorderTransportMeansLookupBehaviour : IGridLookupBehaviour<IcsDeclarationViewObject>
    {
        /// <summary>
        /// A single static logger is named after this class, taken from the declaring type of the
        /// static initializer.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ILookupHandler m_LookupHandler;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ILookupDialogService m_LookupDialogService;
        private IcsDeclarationViewObject m_ViewObject;

        public IcsItemPassiveBorderTransportMeansLookupBehaviour(ILookupHandler lookupHandler, IDelegateCommandFactory commandFactory, ISequoiaEntityLookupService lookupService, ILookupDialogService lookupDialogService)
        {
            m_LookupHandler = lookupHandler;
            m_LookupService = lookupService;
            m_LookupDialogService = lookupDialogService;
        }

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand LookupCommand { get; private set; }

        public void LookupAction(GridQuestionMarkArgs args, object row)
        {
            // Only item transport means rows are handled; any other row type makes the call a
            // no-op.
            var currentRow = row as IcsDeclarationHouseItemPassiveBorderTransportMeansObject;

            if (currentRow == null)
            {
                return;
            }

            // The case is chosen by the property the clicked column is bound to, and unlisted
            // columns are ignored.
            switch (args.BoundPropertyName)
            {
                case "Type":
                    // Passes the typed text and the row to the handler, with the property "Type",
                    // the column "Code" and the named lookup information for means of transport
                    // types.
                    m_LookupHandler.HandleLookup<IIcsTypeOfMeansOfTransportLookup>(args.EnteredText, row, "Type", "Code", null, LookupInformationIdentifiers.IcsTypeOfMeansOfTransportLookupInformationName);
                    break;
                case "TypeIdentification":
                    SetupTypeIdentification(args, currentRow);
                    break;
                case "Nationality":
                    // Nationality takes the country's IsoCode and passes no named lookup
                    // information.
                    m_LookupHandler.HandleLookup<ICountryLookup>(args.EnteredText, row, "Nationality", "IsoCode");
                    break;
            }
        }

        /// <summary>
        /// Fills the parameters the default entity lookup dialog reads. If the returned entity's
        /// code is numeric, it is written to the row as an integer.
        /// </summary>
        private void SetupTypeIdentification(GridQuestionMarkArgs args, IcsDeclarationHouseItemPassiveBorderTransportMeansObject currentRow)
        {
            var lookupParameters = new Dictionary<string, object>
            {
                { "AutoFetchRecords", false },
                { "LookupText", args.EnteredText },
                { "Title", "Transport Identification Type" },
                { "Description", "Search for a transport identification type by code or description" },
                { "ClientLookupService", m_LookupService },
                { "SequoiaQuery", new SequoiaQuery(@"[Code] Like '%{0}%' OR [Description] Like '%{0}%'") },
                { "SequoiaEntityType", typeof(IIcsTypeOfIdentificationOfMeansOfTransportLookup) },
                { "FilterColumns", new string[] { "Code", "Description" } },
                { "GridBuilderName", GridBuilderNames.IcsTypeOfIdentificationOfMeansOfTransportBuilderName },
                { "Width", 330 },
                { "Height", 470 }
            };

            Logger.Debug(x => x.Message("Invoking Lookup Dialog Service to perform lookup with lookup presenter name: [{0}]", "lookupDialog://sequoiaEntityLookupDefault"));

            var entity = m_LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", lookupParameters) as IIcsTypeOfIdentificationOfMeansOfTransportLookup;

            int typeIdentificationInteger;

            // The row keeps its old value when the dialog returns null or a non-integer code. For
            // example, "12" sets TypeIdentification to 12, while "X" changes nothing.
            if (entity == null || !int.TryParse(entity.Code, out typeIdentificationInteger))
            {
                return;
            }

            currentRow.TypeIdentification = int.Parse(entity.Code);
        }

        public void SetViewObject(IcsDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
        }
    }
}
