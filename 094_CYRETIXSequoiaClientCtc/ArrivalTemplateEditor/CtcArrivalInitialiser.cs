/*
 * Creates a new, empty arrival entity for the arrival template editor and prepares its view object
 * for display. InitialiseCtcArrival asks the domain entities provider for the arrival and its
 * nested goods location and contact person, then gives the arrival empty lists.
 * InitialiseArrivalViewObject sets the yes/no choices and maps the nullable IsSimplified flag to
 * display text. It then hands the view object to each populator the factory supplies, in the order
 * they are returned.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjectPopulators;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.ArrivalTemplateEditor.Contratcs;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Factories;
using System.Collections.Generic;
using System.Reflection;


namespace CYRETIX.Sequoia.Client.Ctc.ArrivalTemplateEditor
{
    public class CtcArrivalInitialiser : ICtcArrivalInitialiser
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IArrivalViewObjectPopulatorFactory m_ViewObjectPopulatorFactory;

        /// <summary>
        /// One static logger serves all instances; reflection supplies the declaring type as the
        /// logger's category when the class is first initialised.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public CtcArrivalInitialiser(IDomainEntitiesProvider domainEntitiesProvider
            , IArrivalViewObjectPopulatorFactory viewObjectPopulatorFactory)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ViewObjectPopulatorFactory = viewObjectPopulatorFactory;
        }

        public ICtcArrival InitialiseCtcArrival()
        {
            Logger.Debug(fluentLoggingMessage => fluentLoggingMessage.Message("Initialising arrival"));
            var ctcArrival = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcArrival>();

            // The goods location must be assigned before the next line, which sets a property on
            // it.
            ctcArrival.GoodsLocation = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcGoodsLocation>();
            ctcArrival.GoodsLocation.ContactPerson = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();
            CreateCtcArrivalLists(ctcArrival);
            return ctcArrival;
        }

        public void InitialiseArrivalViewObject(CtcArrivalViewObject viewObject)
        {
           viewObject.SimplifiedProcedureItems = new List<string>{ "No", "Yes" };

            // Three cases: null gives null (no choice shown), true gives "Yes", false gives "No".
            // These strings match the items set just above.
            viewObject.IsSimplifiedDisplayValue = viewObject.IsSimplified == null ? null : viewObject.IsSimplified == true ? "Yes" : "No";

            // Populators run after the simplified fields are set, and each one receives the same
            // view object.
            foreach (var viewObjectPopulator in m_ViewObjectPopulatorFactory.GetViewObjectPopulators())
            {
                 viewObjectPopulator.PopulateViewObject(viewObject);
            }
        }

        private void CreateCtcArrivalLists(ICtcArrival ctcArrival)
        {
            ctcArrival.Authorisations = new List<ICtcArrivalAuthorisation>();
            ctcArrival.Incidents = new List<ICtcArrivalIncident>();
        }  
    }
}
