using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.HttpProxyVersionSetupTask
{
	/// <summary>
	/// Reads the binding name and binding details for an endpoint
	/// from the application's configuration file.
	/// </summary>
	internal class AppConfigImpl
	{
		#region Fields
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
		#endregion

		/// <summary>
		/// This method retrieves the binding name and binding string data from
		/// the app config and populates an object that is returned.
		/// </summary>
		/// <param name="tariffEndpoint">This tells the method which environment it's current
		/// running in, so thus which environment's endpoint to retrieve data for.</param>
		public AppConfigObject GetAppConfigObject(string tariffEndpoint)
		{
			AppConfigObject appConfigObject = new AppConfigObject();
			try
			{
				var appConfig = GetAppConfig();

				var bindingName = GetBindingName(tariffEndpoint, appConfig);

				var bindingString = GetBindingString(appConfig, bindingName);

				appConfigObject.BindingName = bindingName;
				appConfigObject.BindingXmlString = bindingString;
			}
			catch (Exception ex)
			{
				Logger.Error($"Unexpected error occurred whilst trying to get binding information from app config. Exception logged: ", ex);
				appConfigObject.Errors.Add("Unexpected error occurred whilst trying to get binding information from app config. Check log for details.");
			}

			return appConfigObject;
		}

		/// <summary>
		/// This gets a reference to the config file for the current executing 
		/// assembly (so the configured Installer) and returns it as an XDocument.
		/// </summary>
		private XDocument GetAppConfig()
		{
			string appConfigLocation = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;

			XDocument xml = XDocument.Load(appConfigLocation);

			return xml;
		}


		/// <summary>
		/// Acquiring the name of the binding (for the current tariff endpoint) takes 
		/// several steps and is done here, it returns the binding 
		/// configuration name as a string.
		/// </summary>
		/// <param name="tariffEndpoint">The desired endpoint for which we are trying to 
		/// acquire binding information from.</param>
		/// <param name="appConfig">A saved object we've retrieved from the app.</param>
		private string GetBindingName(string tariffEndpoint, XDocument appConfig)
		{
			var endpoint = (
				from x in appConfig.Descendants() 
				where x.Name == "endpoint" && x.Attributes().FirstOrDefault(y => y.Name == "name") != null && x.Attributes().FirstOrDefault(z => z.Name == "name")?.Value == tariffEndpoint 
				select x).FirstOrDefault();


			var bindingName = string.Empty;

			if (endpoint?.Attributes().FirstOrDefault(x => x.Name == "bindingConfiguration") != null)
			{
				bindingName = endpoint.Attributes().FirstOrDefault(x => x.Name == "bindingConfiguration")?.Value;
			}

			return bindingName;
		}

		/// <summary>
		/// This method gets the binding details (in XML format) for the 
		/// specific binding for which we called this.
		/// So this gives us the REST binding for instance.
		/// </summary>
		/// <param name="appConfig">A saved object we've retrieved from the app.</param>
		/// <param name="bindingName">The relevant binding configuration name.</param>
		private string GetBindingString(XDocument appConfig, string bindingName)
		{
			if (string.IsNullOrEmpty(bindingName))
			{
				return string.Empty;// No point continuing if we don't have the name.
			}

			var binding = (from x in appConfig.Descendants() where x.Name == "binding" && x.Attributes().FirstOrDefault(y => y.Name == "name") != null && x.Attributes().FirstOrDefault(z => z.Name == "name")?.Value == bindingName select x).FirstOrDefault();

			if (binding == null)
			{
				return string.Empty;// No point continuing if we don't have the matching binding section.
			}

			string bindingString = binding.ToString();

			return bindingString;
		}
	}
}
