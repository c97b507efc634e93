// Written for the build: the global reference search providers UKCustomsModule.RegisterSearchProviders hands to the reference
// search service (IReferenceSearchProvider of 005); no file of the first commit holds them (094's CTC providers show the
// pattern). Each looks the typed reference up in one column of the declaration search list (DeclarationSearch, as the find page
// does) and a chosen result opens the declaration through OpenDeclarationEvent, which UKCustomsModuleController handles.
namespace CYRETIX.Sequoia.Client.Customs.UK
{
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Customs.UK.Events;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using Microsoft.Practices.Composite.Events;

    /// <summary>
    /// Subclasses supply only the column to search, the pattern a typed string must match and the
    /// description text. Matching, querying and building results are shared here, so each
    /// registered subclass checks the same typed reference on its own.
    /// </summary>
    public abstract class DeclarationSearchProviderBase : IReferenceSearchProvider
    {
        private readonly IPersistenceControllerService m_PersistenceControllerService;
        private readonly IEventAggregator m_EventAggregator;
        /// <summary>
        /// Created on the first search whose string passes the pattern check, then reused by every
        /// later search made through the same provider instance.
        /// </summary>
        private IPersistenceController m_PersistenceController;

        protected DeclarationSearchProviderBase(IPersistenceControllerService persistenceControllerService, IEventAggregator eventAggregator)
        {
            m_PersistenceControllerService = persistenceControllerService;
            m_EventAggregator = eventAggregator;
        }

        /// <summary>
        /// Column of DeclarationSearch that is compared for equality with the typed string.
        /// </summary>
        protected abstract EntityColumn SearchColumn { get; }

        /// <summary>
        /// Regular expression the whole typed string must match; a string that fails it is never
        /// sent to the database.
        /// </summary>
        protected abstract string Pattern { get; }

        protected abstract string Describe(DeclarationSearch declaration);

        /// <summary>
        /// Null gives false before the regex runs. Example: "ABC-123" passes the UCR and trader
        /// reference patterns but not the entry number one, because the hyphen is outside
        /// [A-Za-z0-9]; "ABC123" passes all three, so three providers query it.
        /// </summary>
        public bool CanSearchString(string searchString)
        {
            return searchString != null && Regex.IsMatch(searchString, Pattern);
        }

        public IEnumerable<ISearchProviderResult> Search(string searchString)
        {
            var results = new List<ISearchProviderResult>();
            // A string that cannot be searched gives an empty list, not null.
            if (!CanSearchString(searchString))
                return results;

            if (m_PersistenceController == null)
                m_PersistenceController = m_PersistenceControllerService.CreatePersistenceController();

            // Exact equality query with no partial or wildcard match, so the stored value must
            // equal the typed text as given.
            var query = new RdbQuery(typeof(DeclarationSearch), SearchColumn, EntityQueryOp.EQ, searchString);
            foreach (DeclarationSearch declaration in m_PersistenceController.FetchEntities<DeclarationSearch>(query))
            {
                // One result per matching row. Reference repeats the typed string rather than a
                // stored value, and Comments carries the row's trader reference.
                results.Add(new DeclarationSearchProviderResult(m_EventAggregator)
                {
                    DeclarationId = declaration.DeclarationID,
                    Reference = searchString,
                    Description = Describe(declaration),
                    Comments = declaration.TraderReference
                });
            }
            return results;
        }
    }

    /// <summary>
    /// Keeps only the declaration id; opening the declaration is left to whatever handles
    /// OpenDeclarationEvent.
    /// </summary>
    public class DeclarationSearchProviderResult : ISearchProviderResult
    {
        private readonly IEventAggregator m_EventAggregator;

        public DeclarationSearchProviderResult(IEventAggregator eventAggregator)
        {
            m_EventAggregator = eventAggregator;
        }

        public Guid DeclarationId { get; set; }
        public string Description { get; set; }
        public string Reference { get; set; }
        public string Comments { get; set; }

        public void OpenResult()
        {
            // Publishes the Guid, not a loaded declaration.
            m_EventAggregator.GetEvent<OpenDeclarationEvent>().Publish(DeclarationId);
        }
    }

    public class DeclarationUcrSearchProvider : DeclarationSearchProviderBase
    {
        public DeclarationUcrSearchProvider(IPersistenceControllerService persistenceControllerService, IEventAggregator eventAggregator)
            : base(persistenceControllerService, eventAggregator) { }

        protected override EntityColumn SearchColumn { get { return DeclarationSearchDataRow.DeclarationUcrEntityColumn; } }
        /// <summary>
        /// Letters, digits and hyphens, 1 to 35 characters.
        /// </summary>
        protected override string Pattern { get { return @"^[A-Za-z0-9-]{1,35}$"; } }
        protected override string Describe(DeclarationSearch declaration) { return "UK declaration (UCR) " + declaration.DeclarationType; }
    }

    public class DeclarationTraderReferenceSearchProvider : DeclarationSearchProviderBase
    {
        public DeclarationTraderReferenceSearchProvider(IPersistenceControllerService persistenceControllerService, IEventAggregator eventAggregator)
            : base(persistenceControllerService, eventAggregator) { }

        protected override EntityColumn SearchColumn { get { return DeclarationSearchDataRow.TraderReferenceEntityColumn; } }
        /// <summary>
        /// Any run of 1 to 35 non-whitespace characters, the widest of the three patterns.
        /// </summary>
        protected override string Pattern { get { return @"^\S{1,35}$"; } }
        protected override string Describe(DeclarationSearch declaration) { return "UK declaration (trader reference) " + declaration.DeclarationType; }
    }

    public class DeclarationEntryNumberSearchProvider : DeclarationSearchProviderBase
    {
        public DeclarationEntryNumberSearchProvider(IPersistenceControllerService persistenceControllerService, IEventAggregator eventAggregator)
            : base(persistenceControllerService, eventAggregator) { }

        protected override EntityColumn SearchColumn { get { return DeclarationSearchDataRow.EntryNumberEntityColumn; } }
        /// <summary>
        /// Letters and digits only, 1 to 12 characters.
        /// </summary>
        protected override string Pattern { get { return @"^[A-Za-z0-9]{1,12}$"; } }
        protected override string Describe(DeclarationSearch declaration) { return "UK declaration (entry number) " + declaration.DeclarationType; }
    }
}
