/*
 * Presenter contract for a query builder that is set up for a named repository and hosts its
 * QueryView control. Queries go in through SetQuery and come out through GetUserDefinedQuery, and
 * TearDown ends its use.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public interface IQueryBuilderPresenter
    {
        void SetupPresenter(string repositoryName, bool shouldAddQueryLineGroupOptionViewControls, int setMinimumHeightOfQueryLineViewControls);
        ISequoiaQuery GetUserDefinedQuery(string queryName);
        void ResetQueryBuilder();
        System.Windows.Forms.Control QueryView { get; }
        event EventHandler RefreshRequired;
        void TearDown();
        void ForceRefresh(int width);
        void SetQuery(ISequoiaQuery sequoiaQuery);
    }
}
