/*
 * Holds one group, name and value triple for one line of the about tree; the values are set only
 * by the constructor.
 */
namespace CYRETIX.Sequoia.Client.Core.About
{
	public class AboutData
	{
		public string Group { get; private set; }
		public string Name { get; private set; }
		public string Value { get; private set; }

		public AboutData(string group, string name, string value)
		{
			Group = group; 
			Name = name; 
			Value = value;
		}	
	}
}
