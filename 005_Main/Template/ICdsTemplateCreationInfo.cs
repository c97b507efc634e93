using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Interface.Template
{
    /// <summary>
    /// Represents information about the sources that can be used to create a template.
    /// This object is associated with a named item and can create templates if provided with a collection of objects.
    /// </summary>
    public interface ICdsTemplateCreationInfo
    {
        #region Properties
        
        /// <summary>
        /// Gets the name of the group.
        /// </summary>
        /// <value>The name of the group.</value>
        string GroupName { get; }

        /// <summary>
        /// Gets the name of the sub group.
        /// </summary>
        /// <value>The name of the sub group.</value>
        string SubGroupName { get; }

        /// <summary>
        /// Gets the sub group order.
        /// </summary>
        /// <value>The sub group order.</value>
        int SubGroupOrder { get; }
        
        /// <summary>
        /// Gets the display text.
        /// </summary>
        /// <value>The display text.</value>
        string DisplayText { get; }

        /// <summary>
        /// Gets the type of the template.
        /// </summary>
        /// <value>The type of the template.</value>
        string TemplateType { get; }

        /// <summary>
        /// Gets the template creation authorisation key - this is the privilege key that identifies.
        /// if the user has the right to create this type of CDS Template.
        /// </summary>
        /// <value>The template creation authorisation key.</value>
        string TemplateCreationAuthorisationKey { get; }

        #endregion

        #region Methods
        /// <summary>
        /// Creates the specified objects to create from.
        /// </summary>
        /// <param name="objectsToCreateFrom">The objects to create from.</param>
        bool Create(IEnumerable<object> objectsToCreateFrom);
        #endregion

    }
}
