using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.HttpProxyVersionSetupTask
{
	internal class BindingDataFileImpl 
	{
		private readonly IEnvironmentWrapper m_EnvironmentWrapper;
		private readonly IFileSystemFactory m_FileSystemFactory;
		private readonly IXmlSerialization m_XmlSerialization;
		private const string BindingFileName = "ValidHttpBindingData.xml";
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// This is the first endpoint section name as defined in the app.config, it uses values from the INI.
		/// </summary>
		public string HttpBindingConfigurationEndpoint { get; set; }

		/// <summary>
		/// This is the second endpoint section name as defined in the app.config, it uses values from the INI.
		/// </summary>
		public string HttpBindingBufferedEndpoint { get; set; }

		/// <summary>
		/// This is the third endpoint section name as defined in the app.config, it uses values from the INI.
		/// </summary>
		public string HttpBindingBufferedWithoutDefaultWebProxyEndpoint { get; set; }

		/// <summary>
		/// Assign parameters.
		/// </summary>
		public BindingDataFileImpl(IEnvironmentWrapper environmentWrapper,IFileSystemFactory fileSystemFactory, IXmlSerialization xmlSerialization)
		{
			m_EnvironmentWrapper = environmentWrapper;
			m_FileSystemFactory = fileSystemFactory;
			m_XmlSerialization = xmlSerialization;
		}

		/// <summary>
		/// This method finds which endpoint in the app.config is the most appropriate for this current environment.
		/// </summary>
		public string GetEndPoint()
		{
			var bindingData = GetBindingData();

			if (string.IsNullOrEmpty(bindingData?.Binding))
			{
				return string.Empty;
			}

			//if this matches, then we've found the section with the proper name.
			var checkRegex = new Regex("name=\"httpBindingConfiguration\"", RegexOptions.Singleline);
			if (checkRegex.IsMatch(bindingData.Binding))
			{
				return HttpBindingConfigurationEndpoint;
			}

			//if this matches, then we've found the section with the proper name.
			checkRegex = new Regex("name=\"httpBindingBuffered\".*useDefaultWebProxy=\"true\"", RegexOptions.Singleline);
			if (checkRegex.IsMatch(bindingData.Binding))
			{
				return HttpBindingBufferedEndpoint;
			}

			//if this matches, then we've found the section with the proper name.
			checkRegex = new Regex("name=\"httpBindingBufferedWithoutDefaultWebProxy\".*useDefaultWebProxy=\"false\"", RegexOptions.Singleline);
			if (checkRegex.IsMatch(bindingData.Binding))
			{
				return HttpBindingBufferedWithoutDefaultWebProxyEndpoint;
			}

			return string.Empty;
		}

		/// <summary>
		/// When wanting to save the new binding data, use this method.
		/// </summary>
		/// <param name="bindingData"></param>
		public SaveBindingDataResponse SaveBindingData(string bindingData)
		{
			var saveBindingDataResponse = new SaveBindingDataResponse();
			try
			{
				//Ok, so we retrieve where the file is supposed to reside.
				IFileWrapper bindingDataFileWrapper = GetBindingDataFileWrapper();

				//Now as we're going to save it, first we need to form the object we need to save.
				ValidHttpBindingData binding = new ValidHttpBindingData {Binding = bindingData};

				//Now we have our new object, we need to convert it to XML.
				string serializedValue = m_XmlSerialization.SerializeObjectToXml(binding);

				//Then we need to write it to the file.
				Stream stream = MakeStream(serializedValue);

				using (stream)
				{
					bindingDataFileWrapper.WriteStreamExclusive(stream);
				} 

				saveBindingDataResponse.IsSaveOk = true;
			}
			catch (Exception ex)
			{
				Logger.Error($"Unexpected error occurred whilst trying to save binding data to file {BindingFileName}. Exception logged: ", ex);
				saveBindingDataResponse.IsSaveOk = false;
				saveBindingDataResponse.Errors.Add($"Unexpected error occurred whilst trying to save binding data to file {BindingFileName}. Check log for details.");
			}

			return saveBindingDataResponse;
		}

		/// <summary>
		/// This method creates in memory a stream containing the passed in data.
		/// </summary>
		/// <param name="serializedOutput"></param>
		private Stream MakeStream(string serializedOutput)
		{
			MemoryStream stream = new MemoryStream();
			StreamWriter writer = new StreamWriter(stream);
			writer.Write(serializedOutput);
			writer.Flush();
			stream.Position = 0;

			return stream;
		}

		/// <summary>
		/// This method does the actual reading of the binding data file into a DTO.
		/// </summary>
		private ValidHttpBindingData GetBindingData()
		{
			IFileWrapper bindingDataFileWrapper = GetBindingDataFileWrapper();
			if (bindingDataFileWrapper == null || !bindingDataFileWrapper.Exists)
			{
				return null; //Cannot continue.
			}

			return m_XmlSerialization.DeserializeFromXml<ValidHttpBindingData>(bindingDataFileWrapper.ReadAllText());
		}

		/// <summary>
		/// This method gets a handle to the desired binding data file that we want to interact with.
		/// </summary>
		private IFileWrapper GetBindingDataFileWrapper()
		{
			var specialCommonApplicationDataDirectory = Path.Combine(m_EnvironmentWrapper.GetCommonApplicationDataDirectoryName(), "CYRETIX\\Sequoia");
			//Special location where all programs can read/write to.

			var specialFolderLocation = specialCommonApplicationDataDirectory; 

			IDirectoryWrapper sequoiaFolder = m_FileSystemFactory.GetDirectoryWrapper(specialFolderLocation);
			if (!sequoiaFolder.Exists)
			{
				//Well then, lets create it!
				sequoiaFolder.Create(); //Went with this method since it has a cleaner implementation than the .CreateIfNeeded method
				//Not using '.HasExistedOrCreated' since true could mean one of two different outcomes
				//and thus, could get confusing.
			}

			string bindingDataFullPath = PathWrapper.Combine(sequoiaFolder.FullName, BindingFileName);
			IFileWrapper bindingDataFileWrapper = m_FileSystemFactory.GetFileWrapper(bindingDataFullPath);
			
			return bindingDataFileWrapper;
		}
	}
}
