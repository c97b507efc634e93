using System.Configuration;

namespace CYRETIX.Sequoia.MessageBroker.Configuration
{
	/// <summary>
	/// Message broker configuration section.
	/// </summary>
	[System.Serializable]
	public class MessageBrokerConfigurationSection : ConfigurationSection
	{
		internal const string MatchesElementName = "matchers";

		/// <summary>
		/// Gets or sets the matchers.
		/// </summary>
		[ConfigurationProperty(MatchesElementName, IsRequired = false)]
		public MatcherConfigurationElementCollection Matchers
		{
			get
			{
				return ((MatcherConfigurationElementCollection)(base[MatchesElementName]));
			}
			set
			{
				base[MatchesElementName] = value;
			}
		}
	}
}
