/*
 * Turns an ICS declaration, or a declaration template, into a view object for the declaration
 * editor. For a declaration that has a status, it builds a status text from the status lookup and
 * the status time. For a declaration that is also accepted, it joins the local reference number
 * and its suffix. Both paths then pass the view object through every populator the factory
 * returns, in the order the factory yields them.
 */
namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjectBuilder
{
    using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Factories;
    using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Ics.TemplateEditor;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Server.Client;
    /// <summary>
    /// Defines the <see cref="IcsDeclarationViewObjectBuilder" />
    /// </summary>
    public class IcsDeclarationViewObjectBuilder : IIcsDeclarationViewObjectBuilder
    {
        /// <summary>
        /// Defines the m_ViewObjectPopulatorFactory
        /// </summary>
        private IViewObjectPopulatorFactory m_ViewObjectPopulatorFactory;

        /// <summary>
        /// Defines the m_LookupService
        /// </summary>
        private ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Initializes a new instance of the <see cref="IcsDeclarationViewObjectBuilder"/> class.
        /// </summary>
        /// <param name="serviceClientFactory">The serviceClientFactory<see cref="IServiceClientFactory"/></param>
        /// <param name="viewObjectPopulatorFactory">The viewObjectPopulatorFactory<see cref="IViewObjectPopulatorFactory"/></param>
        /// <param name="lookupService">The lookupService<see cref="ISequoiaEntityLookupService"/></param>
        public IcsDeclarationViewObjectBuilder( IServiceClientFactory serviceClientFactory, IViewObjectPopulatorFactory viewObjectPopulatorFactory, ISequoiaEntityLookupService lookupService )
        {
            // The factory and lookup service are stored once here and read by every later build
            // call.
            m_ViewObjectPopulatorFactory = viewObjectPopulatorFactory;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// The BuildViewObject
        /// </summary>
        /// <param name="icsDeclaration">The icsDeclaration<see cref="IIcsDeclaration"/></param>
        /// <returns>The <see cref="IcsDeclarationViewObject"/></returns>
        public IcsDeclarationViewObject BuildViewObject( IIcsDeclaration icsDeclaration )
        {
            var viewObject = new IcsDeclarationViewObject( icsDeclaration );

            // Declarations without a status get no Status text and no accepted reference, even if
            // acceptance data is present.
            if( icsDeclaration.DeclarationStatus.HasValue )
            {
                viewObject.Status = SetDeclarationStatusDescription( icsDeclaration );
                // A declaration counts as accepted here only when it has both an acceptance time
                // and a non-empty movement reference number.
                if( icsDeclaration.AcceptanceDateUtc.HasValue && (!string.IsNullOrEmpty( icsDeclaration.MovementReferenceNumber )) )
                {
                    viewObject.AcceptedLocalReferenceNumber = SetAcceptedLocalReferenceNumber( icsDeclaration );
                }
            }
            // Populators run after Status and AcceptedLocalReferenceNumber are set, so they can
            // read or overwrite those values.
            PopulateViewObject( viewObject );

            return viewObject;
        }

        /// <summary>
        /// The BuildTemplateViewObject
        /// </summary>
        /// <param name="icsDeclarationTemplate">The icsDeclarationTemplate<see cref="IIcsDeclarationTemplate"/></param>
        /// <returns>The <see cref="IcsDeclarationTemplateViewObject"/></returns>
        public IcsDeclarationTemplateViewObject BuildTemplateViewObject( IIcsDeclarationTemplate icsDeclarationTemplate )
        {
            var viewObject = new IcsDeclarationTemplateViewObject( icsDeclarationTemplate );

            // Templates skip the status and acceptance steps and only get the populators, which
            // run on the inner declaration view object.
            PopulateViewObject( viewObject.DeclarationTemplate );

            return viewObject;
        }

        /// <summary>
        /// The PopulateViewObject
        /// </summary>
        /// <param name="viewObject">The viewObject<see cref="IcsDeclarationViewObject"/></param>
        private void PopulateViewObject( IcsDeclarationViewObject viewObject )
        {
            // The populator list is requested from the factory on each call rather than cached.
            foreach( var populator in m_ViewObjectPopulatorFactory.GetViewObjectPopulators() )
            {
                populator.PopulateViewObject( viewObject );
            }
        }

        /// <summary>
        /// The SetDeclarationStatusDescription
        /// </summary>
        /// <param name="icsDeclaration">The icsDeclaration<see cref="IIcsDeclaration"/></param>
        /// <returns>The <see cref="string"/></returns>
        private string SetDeclarationStatusDescription( IIcsDeclaration icsDeclaration )
        {
            // The lookup matches the status value against the lookup's Code.
            var declarationStatusLookup = m_LookupService.GetSingleLookup<IIcsDeclarationStatusLookup>( "Code = {0}", icsDeclaration.DeclarationStatus.Value );
            // If the lookup finds nothing, the null-conditional yields null, and the description
            // part of the text is empty.
            var statusDescription = declarationStatusLookup?.Description;
            // Calling ToString on the nullable value formats the underlying DateTime with the
            // current culture.
            var statusDateTime = icsDeclaration.StatusDateTimeUtc.HasValue ? icsDeclaration.StatusDateTimeUtc.ToString() : "";

            // A single space always separates the parts, so "Accepted" with no status time gives
            // "Accepted " with a trailing space, and a missing lookup with no time gives just " ".
            return $"{statusDescription} {statusDateTime}";
        }

        /// <summary>
        /// The SetAcceptedLocalReferenceNumber
        /// </summary>
        /// <param name="icsDeclaration">The icsDeclaration<see cref="IIcsDeclaration"/></param>
        /// <returns>The <see cref="string"/></returns>
        private string SetAcceptedLocalReferenceNumber( IIcsDeclaration icsDeclaration )
        {
            // String concatenation treats a null part as empty, so reference "R1" with suffix "A"
            // gives "R1A", and a null suffix gives "R1".
            return icsDeclaration.LocalReferenceNumber + icsDeclaration.LocalReferenceNumberSuffix;
        }
    }
}
