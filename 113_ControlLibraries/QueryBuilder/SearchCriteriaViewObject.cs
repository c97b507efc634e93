/*
 * Wraps an ISearchCriteria for display. DisplayName and IsUserQuery read through to the wrapped
 * object on each access, and ToString returns the name.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Query;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder
{
    public class SearchCriteriaViewObject
    {
        public ISearchCriteria WrappedSearchCriteria { get; private set; }

        public string DisplayName { get { return WrappedSearchCriteria.Name; } }

        public bool IsUserQuery { get { return WrappedSearchCriteria.IsUserCriteria; } }

        public SearchCriteriaViewObject(ISearchCriteria searchCriteria)
        {
            // The criteria is stored as given, and values are read from it on every access rather
            // than copied.
            WrappedSearchCriteria = searchCriteria;
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
