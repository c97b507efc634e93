namespace CYRETIX.Sequoia.Common.Configuration.PrintService.Configuration
{
    using System.Configuration;

    /// <summary>
    /// Represents assorted configuration elements in a configuration file, which
    /// can be added, modified and deleted.
    /// </summary>
    [ConfigurationCollection(typeof(PrinterSettingConfigurationElement), AddItemName = "printer")]
    public class PrinterSettingConfigurationElementCollection : ConfigurationElementCollection
    {
        /// <summary>
        /// Gets the <see cref="PrinterSettingConfigurationElement"/>
        /// at the specified index.
        /// </summary>
        /// <value>The index at which the element should be.</value>
        public new PrinterSettingConfigurationElement this[int index]
        {
            get
            {
                return BaseGet(index) as PrinterSettingConfigurationElement;
            }
        }

        /// <summary>
        /// Gets the <see cref="PrinterSettingConfigurationElement"/> with
        /// the specified alias.
        /// </summary>
        /// <value>The name of the alias.</value>
        public new PrinterSettingConfigurationElement this[string key]
        {
            get
            {
                return BaseGet(key) as PrinterSettingConfigurationElement;
            }
        }

        /// <summary>
        /// When overridden in a derived class, creates a new
        /// <see cref="T:System.Configuration.ConfigurationElement"/>.
        /// </summary>
        /// <returns>
        /// A new <see cref="T:System.Configuration.ConfigurationElement"/>.
        /// </returns>
        protected override ConfigurationElement CreateNewElement()
        {
            return new PrinterSettingConfigurationElement();
        }

        /// <summary>
        /// Gets the element key for a specified configuration element when
        /// overridden in a derived class.
        /// </summary>
        /// <param name="element">The <see cref="T:System.Configuration.ConfigurationElement"/>
        /// to return the key for.</param>
        /// <returns>
        /// An <see cref="T:System.Object"/> that acts as the key for the
        /// specified <see cref="T:System.Configuration.ConfigurationElement"/>.
        /// </returns>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((PrinterSettingConfigurationElement)element).Name;
        }

        /// <summary>
        /// Adds the specified printer setting element.
        /// </summary>
        /// <param name="elementToAdd">The printer setting element to add.</param>
        public void Add(PrinterSettingConfigurationElement elementToAdd)
        {
            BaseAdd(elementToAdd);
        }

        /// <summary>
        /// Gets a value indicating whether the
        /// <see cref="T:System.Configuration.ConfigurationElementCollection"/>
        /// is read only.
        /// </summary>
        /// <returns>
        /// true if the
        /// <see cref="T:System.Configuration.ConfigurationElementCollection"/> is
        /// read only; otherwise, false.
        /// </returns>
        public override bool IsReadOnly()
        {
            return false;
        }

        /// <summary>
        /// Removes the specified printer setting element.
        /// </summary>
        /// <param name="elementToRemove">The printer setting element to remove.</param>
        public void Remove(PrinterSettingConfigurationElement elementToRemove)
        {
            if (elementToRemove != null)
            {
                BaseRemove(elementToRemove.Name);
            }
        }
    }
}
