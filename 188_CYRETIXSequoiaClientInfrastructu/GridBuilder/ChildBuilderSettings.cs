// Written for the build: the nested (child) grid that a DevForce grid builder adds under its rows, as GridBuilderBase reads it;
// the same settings as 177's SequoiaEntityGridBuilder.ChildBuilderSettings, for a DevForce grid builder.
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder
{
    using System;
    using static CYRETIX.Common.Guard;

    public class ChildBuilderSettings
    {
        public GridBuilderBase GridBuilder { get; private set; }
        public Type BuilderType { get; private set; }
        public string LinkProperty { get; private set; }
        public string DisplayName { get; private set; }

        private ChildBuilderSettings()
        {
        }

        public static ChildBuilderSettings Create(GridBuilderBase childGridBuilder, Type childBuilderType, string linkProperty, string childGridDisplayName)
        {
            Check.ArgumentNotNull(childGridBuilder, "childGridBuilder");
            Check.ArgumentNotNull(childBuilderType, "childBuilderType");
            Check.ArgumentNotNullString(linkProperty, "linkProperty");

            return new ChildBuilderSettings
            {
                GridBuilder = childGridBuilder,
                BuilderType = childBuilderType,
                LinkProperty = linkProperty,
                DisplayName = childGridDisplayName ?? String.Empty
            };
        }
    }
}
