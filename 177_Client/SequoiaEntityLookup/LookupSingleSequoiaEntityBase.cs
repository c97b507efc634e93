// Written for the build: the base of the modules' single-entity lookup controllers (customs warehousing stock owner / warehouse
// site, worksheet product). It shows the default Sequoia entity lookup dialog for TLookup, as SequoiaEntityCountryLookupManager does.
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup
{
    public abstract class LookupSingleSequoiaEntityBase<TLookup> where TLookup : class
    {
        private const string LookupDialogUri = "lookupDialog://sequoiaEntityLookupDefault";
        private ILookupDialogService m_LookupDialogService;

        protected LookupSingleSequoiaEntityBase(ISequoiaEntityLookupService lookupService, ILookupDialogService lookupDialogService)
        {
            LookupService = lookupService;
            m_LookupDialogService = lookupDialogService;
        }

        protected ISequoiaEntityLookupService LookupService { get; set; }

        protected ILookupDialogService LookupDialogService { get { return m_LookupDialogService; } set { m_LookupDialogService = value; } }

        protected abstract string LookupTitle { get; }

        protected abstract string LookupDescription { get; }

        protected abstract string[] LookupFilterColumns { get; }

        protected abstract string LookupGridBuilderName { get; }

        /// <summary>
        /// Looks up a <typeparamref name="TLookup"/> for the filter text: the single match of the query (whose {0} takes the filter)
        /// unless <paramref name="alwaysShowDialog"/>, else the one the user picks in the lookup dialog (null when cancelled).
        /// </summary>
        protected TLookup DoLookup(string filter, SequoiaQuery query, bool alwaysShowDialog)
        {
            if (!alwaysShowDialog && !string.IsNullOrEmpty(filter))
            {
                var matches = LookupService.Lookup(typeof(TLookup), new SequoiaQuery(string.Format(query.QueryValue, filter.Replace("'", "''")))).Cast<TLookup>().ToList();
                if (matches.Count == 1)
                    return matches[0];
            }

            var parameters = new Dictionary<string, object>
            {
                {"LookupText", filter},
                {"Title", LookupTitle},
                {"Description", LookupDescription},
                {"ClientLookupService", LookupService},
                {"SequoiaQuery", query},
                {"SequoiaEntityType", typeof(TLookup)},
                {"FilterColumns", LookupFilterColumns},
                {"GridBuilderName", LookupGridBuilderName},
                {"Width", 400},
                {"Height", 600}
            };

            return m_LookupDialogService.Lookup(LookupDialogUri, parameters) as TLookup;
        }
    }
}
