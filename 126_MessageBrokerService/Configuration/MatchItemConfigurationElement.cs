using System.Configuration;

namespace CYRETIX.Sequoia.MessageBroker.Configuration
{
	/// <summary>
	/// Match item configuration element.
	/// </summary>
	[System.Serializable]
	public class MatchItemConfigurationElement : ConfigurationElement
	{
		internal const string ValueAttributeName = "value";

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		[ConfigurationProperty(ValueAttributeName, IsRequired = true)]
		public string Value
		{
			get
			{
				return ((string)(base[ValueAttributeName]));
			}
			set
			{
				base[ValueAttributeName] = value;
			}
		}		
	}

	/// <summary>
	/// Match value set.
	/// </summary>
	[ConfigurationCollection(typeof(MatchItemConfigurationElement), AddItemName = "match")]
	public class MatchValuesConfigurationElementCollection : ConfigurationElementCollection
	{
		/// <summary>
		/// Gets the configuration element at the specified index.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <returns>A <see cref="MatchItemConfigurationElement"/>.</returns>
		public MatchItemConfigurationElement this[int index]
		{
			get
			{
				return (MatchItemConfigurationElement)BaseGet(index);
			}
		}

		/// <summary>
		/// Gets the configuration element at the specified key.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <returns>A <see cref="MatchItemConfigurationElement"/>.</returns>
		public new MatchItemConfigurationElement this[string key]
		{
			get
			{
				return (MatchItemConfigurationElement)BaseGet(key);
			}
		}

		/// <summary>
		/// Creates a new element.
		/// </summary>
		/// <returns>A <see cref="MatchItemConfigurationElement"/>.</returns>
		protected override ConfigurationElement CreateNewElement()
		{
			return new MatchItemConfigurationElement();
		}

		/// <summary>
		/// Gets the element key.
		/// </summary>
		/// <param name="element">The element.</param>
		/// <returns>A <see cref="MatchItemConfigurationElement"/>.</returns>
		protected override object GetElementKey(ConfigurationElement element)
		{
			return element;
		}

		/// <summary>
		/// Adds the specified element.
		/// </summary>
		/// <param name="elementToAdd">The element to add.</param>
		public void Add(MatchItemConfigurationElement elementToAdd)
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
		public void Remove(MatchItemConfigurationElement elementToRemove)
		{
		}
	}
}
