namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor
{
    using System;
    using System.Collections.Generic;
    using DevExpress.XtraEditors.Filtering;

    public interface IQueryEditorFilterFields
    {
        IList<IFilterFieldDefinition> FilterFieldDefinitions { get; }
        /// <summary>
        /// Depricated. Use <see cref="IFilterFieldDefinition"/> and it's subclasses to effectivley get and set the type and defaults.
        /// </summary>
        Type ValidationType { get; }

        /// <summary>
        /// Depricated! Constructs a FilterColumnCollection from the given FilterFieldDefinitions, using the field's get and set methods.
        /// </summary>
        FilterColumnCollection GetFilterFieldCollection();
    }
}
