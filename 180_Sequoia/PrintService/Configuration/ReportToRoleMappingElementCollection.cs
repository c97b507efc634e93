namespace CYRETIX.Sequoia.Common.Configuration.PrintService.Configuration
{
    using System.Configuration;

    /// <summary>
    /// Represents assorted configuration elements in a configuration file, which
    /// can be added, modified and deleted.
    /// </summary>
    [ConfigurationCollection(typeof(ReportToRoleMappingElement), AddItemName = "reportToRoleMapping")]
    public class ReportToRoleMappingElementCollection : ConfigurationElementCollection
    {
        private const string KeyFormat = "{0}-{1}-{2}";

        /// <summary>
        /// Gets the ReportToRoleMappingElement with the specified index.
        /// </summary>
        public new ReportToRoleMappingElement this[int index]
        {
            get
            {
                return BaseGet(index) as ReportToRoleMappingElement;
            }
        }

        /// <summary>
        /// Gets the ReportToRoleMappingElement with the specified key
        /// </summary>
        public new ReportToRoleMappingElement this[string key]
        {
            get
            {
                return BaseGet(key) as ReportToRoleMappingElement;
            }
        }

        /// <summary>
        /// When overridden in a derived class, creates a new
        /// <see cref="T:System.Configuration.ConfigurationElement"></see>.
        /// </summary>
        /// <returns>
        /// A new <see cref="T:System.Configuration.ConfigurationElement"></see>.
        /// </returns>
        protected override ConfigurationElement CreateNewElement()
        {
            return new ReportToRoleMappingElement();
        }

        /// <summary>
        /// Gets the element key for a specified configuration element when
        /// overridden in a derived class.
        /// </summary>
        /// <param name="element">The
        /// <see cref="T:System.Configuration.ConfigurationElement"></see> to
        /// return the key for.</param>
        /// <returns>
        /// An <see cref="T:System.Object"></see> that acts as the key for the
        /// specified <see cref="T:System.Configuration.ConfigurationElement"/>.
        /// </returns>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return string.Format(
                KeyFormat,
                ((ReportToRoleMappingElement)element).ReportName,
                ((ReportToRoleMappingElement)element).Role,
                ((ReportToRoleMappingElement)element).Badge);
        }

        /// <summary>
        /// Adds a ReportToRoleMappingElement.
        /// </summary>
        /// <param name="newElement">New element.</param>
        public void Add(ReportToRoleMappingElement newElement)
        {
            this.BaseAdd(newElement);
        }

        /// <summary>
        /// Determines whether this instance is read only.
        /// </summary>
        /// <returns>
        /// <c>true</c> if this instance is read only; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsReadOnly()
        {
            return false;
        }

        /// <summary>
        /// Removes the specified element to remove.
        /// </summary>
        /// <param name="elementToRemove">The element to remove.</param>
        public void Remove(ReportToRoleMappingElement elementToRemove)
        {
            if (elementToRemove != null)
            {
                this.BaseRemove(elementToRemove.Name);
            }
        }

        /// <summary>
        /// Removes the specified element to remove name.
        /// </summary>
        /// <param name="elementToRemoveName">Name of the element to remove.</param>
        public void Remove(string elementToRemoveName)
        {
            if (elementToRemoveName != null)
            {
                this.BaseRemove(elementToRemoveName);
            }
        }

        /// <summary>
        /// Clears this instance.
        /// </summary>
        public void Clear()
        {
            this.BaseClear();
        }
    }
}
