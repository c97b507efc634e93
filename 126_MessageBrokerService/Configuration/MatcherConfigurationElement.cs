using System.Configuration;

namespace CYRETIX.Sequoia.MessageBroker.Configuration
{
	/// <summary>
	/// Matcher configuration element.
	/// </summary>
	[System.Serializable]
	public class MatcherConfigurationElement : ConfigurationElement
	{
		internal const string NameAttributeName = "name";
		internal const string MatchValuesElementName = "matchValues";

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		[ConfigurationProperty(NameAttributeName, IsRequired=true)]
		public string Name
		{
			get
			{
				return ((string)(base[NameAttributeName]));
			}
			set
			{
				base[NameAttributeName] = value;
			}
		}

		/// <summary>
		/// Gets or sets the field value.
		/// </summary>
		[ConfigurationProperty(MatchValuesElementName, IsRequired = false)]
		public MatchValuesConfigurationElementCollection MatchValues
		{
			get
			{
				return ((MatchValuesConfigurationElementCollection)(base[MatchValuesElementName]));
			}
			set
			{
				base[MatchValuesElementName] = value;
			}
		}
	}

	/// <summary>
	/// Matcher collection.
	/// </summary>
	[ConfigurationCollection(typeof(MatcherConfigurationElement), AddItemName = "matcher")]
	public class MatcherConfigurationElementCollection : ConfigurationElementCollection
	{
		/// <summary>
		/// Gets the configuration element at the specified index.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <returns>A <see cref="MatcherConfigurationElement"/>.</returns>
		public MatcherConfigurationElement this[int index]
		{
			get
			{
				return (MatcherConfigurationElement)BaseGet(index);
			}
		}

		/// <summary>
		/// Gets the configuration element at the specified key.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <returns>A <see cref="MatcherConfigurationElement"/>.</returns>
		public new MatcherConfigurationElement this[string key]
		{
			get
			{
				return (MatcherConfigurationElement)BaseGet(key);
			}
		}

		/// <summary>
		/// Creates a new element.
		/// </summary>
		/// <returns>A <see cref="MatcherConfigurationElement"/>.</returns>
		protected override ConfigurationElement CreateNewElement()
		{
			return new MatcherConfigurationElement();
		}

		/// <summary>
		/// Gets the element key.
		/// </summary>
		/// <param name="element">The element.</param>
		/// <returns>The name of the <see cref="MatcherConfigurationElement"/>.</returns>
		protected override object GetElementKey(ConfigurationElement element)
		{
			return ((MatcherConfigurationElement)element).Name;
		}

		/// <summary>
		/// Adds the specified element.
		/// </summary>
		/// <param name="elementToAdd">The element to add.</param>
		public void Add(MatcherConfigurationElement elementToAdd)
		{
			BaseAdd(elementToAdd);
		}

		/// <summary>
		/// Uses to determine whether the collection is read-only
		/// </summary>
		/// <returns>
		/// True if the collection is read-only; otherwise, false.
		/// </returns>
		public override bool IsReadOnly()
		{
			return false;
		}

		/// <summary>
		/// Removes the specified element.
		/// </summary>
		/// <param name="elementToRemove">The element to remove.</param>
		public void Remove(MatcherConfigurationElement elementToRemove)
		{
		}
	}
}
