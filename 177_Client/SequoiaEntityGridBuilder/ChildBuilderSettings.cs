/*
 * Bundles what a child grid under a parent grid needs: its builder instance, its builder type, the
 * property that links its rows to the parent and a caption. Instances come only from Create, which
 * checks the arguments, and stay fixed after that.
 */
using System;
using static CYRETIX.Common.Guard;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    public class ChildBuilderSettings
    {
        public SequoiaEntityGridBuilderBase GridBuilder
        {
            get;
            private set;
        }

        public Type BuilderType
        {
            get;
            private set;
        }

        public string LinkProperty
        {
            get;
            private set;
        }

        public string DisplayName
        {
            get;
            private set;
        }

        /// <summary>
        /// Private, so Create and its argument checks are the only way to get an instance.
        /// </summary>
        private ChildBuilderSettings()
        {

        }

        public static ChildBuilderSettings Create(SequoiaEntityGridBuilderBase childGridBuilder, Type childBuilderType, string linkProperty, string childGridDisplayName)
        {
            Check.ArgumentNotNull(childGridBuilder, "childGridBuilder");
            Check.ArgumentNotNull(childBuilderType, "childBuilderType");
            Check.ArgumentNotNullString(linkProperty, "linkProperty");

            // A null display name becomes an empty string, so DisplayName is never null even
            // though the caller may leave it unset.
            return new ChildBuilderSettings()
            {
                GridBuilder = childGridBuilder,
                BuilderType = childBuilderType,
                LinkProperty = linkProperty,
                DisplayName = childGridDisplayName ?? String.Empty
            };
        }
    }
}
