namespace CYRETIX.Sequoia.EdiMessages.MessageProviders
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using CYRETIX.Sequoia.EdiMessages.Edifact;
    using CYRETIX.Sequoia.EdiMessages.Properties;
    using Microsoft.Practices.Unity;
    using System.IO;
    using System.Xml.Linq;
    using System.Xml.XPath;

    /// <summary>
    /// Factory for the creation of EDI message objects.
    /// </summary>
    [Serializable]
    public class EdiMessageProvider : IMessageProvider
    {
        static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private const string CharacterContainerName = "CharacterSetContainer";

        #region Private TypeData

        private IUnityContainer m_characterSetContainer;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="EdiMessageProvider"/> class.
        /// </summary>
        public EdiMessageProvider()
        {
            this.LoadConfiguration();
        }

        #endregion

        #region Private Methods

        private void LoadConfiguration()
        {
            UnityContainerFactory unityContainerFactory = new UnityContainerFactory();
            this.m_characterSetContainer = unityContainerFactory.GetContainer(CharacterContainerName);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates a message from some message content passed in as a string.
        /// </summary>
        /// <param name="messageContent">Message content to create string from.</param>
        /// <returns>IEdiMessage.</returns>
        public IEdiMessage CreateMessageFromContent(string messageContent)
        {
            // Firstly determine the message character set.
            var ediMessageMetadata = this.GetEdiMessageMetaDataFromContent(messageContent);

            if (null == ediMessageMetadata)
            {
                return null;
            }

            // Now locate the assembly that the message is located in.
            var messageLocation = GetMessageLocation(ediMessageMetadata.Unh, ediMessageMetadata.MessageSubType);

            if (string.IsNullOrEmpty(messageLocation.AssemblyName) || string.IsNullOrEmpty(messageLocation.MessageClassName))
            {
                return null;
            }

            Logger.Trace("Creating message");
            var ediMessage = InstantiateMessage(ediMessageMetadata.CharacterSet, messageLocation, ediMessageMetadata.Unb, ediMessageMetadata.Unh);
            Logger.Trace("Parsing message");
            ediMessage.MessageParse(messageContent);

            return ediMessage;
        }

        private IEdiCharacterSet DetermineCharacterSet(string messageContent)
        {
            IEdiCharacterSet characterSet = null;

            Logger.Trace ("Loading character set container");
            // Determine the character set.
            foreach (var cset in this.m_characterSetContainer.ResolveAll<IEdiCharacterSet>())
            {
                // Use the first character set that is used in the message
                Logger.DebugFormat("Looking for {0}", cset);
                if (cset.IsUsedInMessage(messageContent))
                {
                    characterSet = cset;
                    break;
                }
            }

            return characterSet;
        }

        /// <summary>
        /// Create an IEdiMessage from the given type data
        /// </summary>
        /// <param name="characterSet">EDI type of the characterSet</param>
        /// <param name="messageType">Primary message type</param>
        /// <returns>An IEdiMessage as created given the passed in content</returns>
        public IEdiMessage CreateMessageFromType(IEdiCharacterSet characterSet, string messageType)
        {
            return CreateMessageFromType(characterSet, messageType, null);
        }

        /// <summary>
        /// Create an IEdiMessage from the given type data
        /// </summary>
        /// <param name="characterSet">EDI type of the characterSet</param>
        /// <param name="messageType">Primary message type</param>
        /// <param name="messageSubType">Secondary message type</param>
        /// <returns>An IEdiMessage as created given the passed in content</returns>
        public IEdiMessage CreateMessageFromType(IEdiCharacterSet characterSet, string messageType, string messageSubType)
        {
            IEdiMessage ediMessage = null;

            if (messageSubType != null && messageSubType.Equals("EID", StringComparison.InvariantCultureIgnoreCase))
            {
                messageSubType = "ISD";
            }

            var messageLocation = GetMessageLocationFromType(messageType, messageSubType);

            // If we got a valid location then proceed with creating the message.
            if (!string.IsNullOrEmpty(messageLocation.AssemblyName) && !string.IsNullOrEmpty(messageLocation.MessageClassName))
            {
                ediMessage = InstantiateMessage(characterSet, messageLocation);
            }

            return ediMessage;
        }

        /// <summary>
        /// Gets an the <see cref="EdiMessageMetaData"/> for the given message content.
        /// </summary>
        /// <param name="messageContent">Message to get the metadata of.</param>
        /// <returns><see cref="EdiMessageMetaData"/> for the given message content.</returns>
        /// <remarks>
        /// Does not require all of the message to be parsed, just enough to work out the meta data.
        /// </remarks>
        public EdiMessageMetaData GetEdiMessageMetaDataFromContent(string messageContent)
        {
            if (string.IsNullOrEmpty(messageContent))
            {
                throw new ArgumentException("messageContent");
            }

            Logger.Trace("Determine Edi message character set");
            var characterSet = this.DetermineCharacterSet(messageContent);

            // Return null if the character set cannot be determined
            if (null == characterSet)
            {
                return null;
            }

            Logger.Trace("Parsing UNB and UNH segments");
            var segments = SplitMessageMinimum(messageContent, characterSet, 3);
            UnbSegment unbSegment = new UnbSegment(characterSet);
            UnhSegment unhSegment = new UnhSegment(characterSet);

            // Parse the Unb and Unh Segments
            try
            {
                unbSegment.ParseSegment(segments[0]);
                unhSegment.ParseSegment(segments[1]);
            }
            catch (EdiMessageException)
            {
                // If we get an exception parsing, then we are unable to parse the rest of the message.
                return null;
            }

            string messageSubType;

            if (unhSegment.Directory != "96B")
            {
               messageSubType = GetSubType(segments[2], unhSegment.MessageType, unhSegment.Directory);
            }
            else
            {
                messageSubType = unhSegment.AssociationAssignedCode.Substring(2, 3);
            }

            return new EdiMessageMetaData { MessageType = unhSegment.MessageType, MessageSubType = messageSubType, CharacterSet = characterSet, Unb = unbSegment, Unh = unhSegment };
        }

        #endregion

        private static IEdiMessage InstantiateMessage(IEdiCharacterSet characterSet, AssemblyToLoad location, UnbSegment unbSegment, UnhSegment unhSegment)
        {
            var d = LoadMessage(characterSet, ref location);
            if (null == d)
            {
                throw new EdiMessageException(string.Format(Resources.EdiMessageProviderUnableToCreateMessage, location.MessageClassName));
            }

            // Now set the Unb and Unh Segments
            var  ediMessage = d as IEdiMessage;
            if (null != ediMessage)
            {
                ediMessage.Unb = unbSegment;
                ediMessage.Unh = unhSegment;
            }
            
            return ediMessage;
        }

        private static IEdiMessage InstantiateMessage(IEdiCharacterSet characterSet, AssemblyToLoad location)
        {
            var d = LoadMessage(characterSet, ref location);
            if (null == d)
            {
                throw new EdiMessageException(string.Format(Resources.EdiMessageProviderUnableToCreateMessage, location.MessageClassName));
            }

            return d as IEdiMessage;
        }

        private static object LoadMessage(IEdiCharacterSet characterSet, ref AssemblyToLoad location)
        {
            Logger.Trace("Loading message");
            Type objType = Assembly.Load(AssemblyName.GetAssemblyName(GetExecutingDirectory() + "\\" + location.AssemblyName))
                    .GetType(location.MessageClassName);

            object[] args = new object[] { characterSet };

            var d = Activator.CreateInstance(objType, args);
            Logger.Trace("Message Created");

            return d;
        }

        private static string GetSubType(string segment, string messageType, string messageDirectory)
        {
            StringBuilder fileName = new StringBuilder();
            fileName.Append(EdiMessageProvider.GetExecutingDirectory());
            fileName.Append(EdiMessageProviderConstants.MessageSubTypeLocationFileName);

            var typeLocations = from location in XElement.Load(fileName.ToString()).Descendants
                       (EdiMessageProviderConstants.MessageTypeNodeName)
                       where
                        ((location.Attribute
                                (EdiMessageProviderConstants.MessageNameAttribute) != null) &&
                                ((string)location.Attribute(EdiMessageProviderConstants.MessageNameAttribute) == messageType && (string)location.Attribute(EdiMessageProviderConstants.DirectoryAttribute) == messageDirectory))
                                select
                                    Tuple.Create(
                                        location.Element(
                                            EdiMessageProviderConstants.StartPositionNode).Value,
                                        location.Element(
                                            EdiMessageProviderConstants.LengthNode).Value);

            if (typeLocations.ToList().Count == 0)
            {
                return null;
            }

            if (typeLocations.ToList().Count > 1)
            {
                throw new EdiMessageException(string.Format(Resources.EdiMessageProviderUnableToDetermineMessageSubtype, typeLocations.ToList().Count));
            }

            return segment.Substring(Convert.ToInt32(typeLocations.ToList()[0].Item1), Convert.ToInt32(typeLocations.ToList()[0].Item2));


        }

        private static AssemblyToLoad GetMessageLocation(UnhSegment unhSegment, string subType)
        {
            StringBuilder fileName = new StringBuilder();
            fileName.Append(GetExecutingDirectory());
            fileName.Append(EdiMessageProviderConstants.MessageProviderConfigurationFileName);

            var messageClassLocations = from messageClass in XElement.Load(fileName.ToString()).Descendants
                       (EdiMessageProviderConstants.MessageTypeNodeName)
                       where
                        ((messageClass.Attribute
                                (EdiMessageProviderConstants.MessageNameAttribute) != null) &&
                                 ((string)messageClass.Attribute(EdiMessageProviderConstants.MessageNameAttribute) == unhSegment.MessageType + subType && (string)messageClass.Attribute(EdiMessageProviderConstants.DirectoryAttribute) == unhSegment.Directory))
                        select
                            Tuple.Create(
                                messageClass.Element(
                                    EdiMessageProviderConstants.MessageClassName).Value, messageClass.Element(
                                        EdiMessageProviderConstants.AssemblyName).Value);

            
            var count = messageClassLocations.ToList().Count;
            if (count > 1)
            {
                throw new EdiMessageException(string.Format(Resources.EdiMessageProviderUnableToDetermineMessage, count));
            }

            if (count == 1)
            {
                return new AssemblyToLoad(messageClassLocations.ToList()[0].Item1, messageClassLocations.ToList()[0].Item2);
            }

            return new AssemblyToLoad();
        }

        private static AssemblyToLoad GetMessageLocationFromType(string messageType, string subType)
        {
            StringBuilder fileName = new StringBuilder();
            fileName.Append(GetExecutingDirectory());
            fileName.Append(EdiMessageProviderConstants.MessageProviderConfigurationFileName);

            var messageClassLocations = from messageClass in XElement.Load(fileName.ToString()).Descendants
                       (EdiMessageProviderConstants.MessageTypeNodeName)
                                where
                        ((messageClass.Attribute
                                (EdiMessageProviderConstants.MessageNameAttribute) != null) &&
                                ((string)messageClass.Attribute(EdiMessageProviderConstants.MessageNameAttribute) == messageType + subType))
                                select
                                    Tuple.Create(
                                        messageClass.Element(
                                            EdiMessageProviderConstants.MessageClassName).Value, messageClass.Element(
                                                EdiMessageProviderConstants.AssemblyName).Value);


            var count = messageClassLocations.ToList().Count;
            if (count > 1)
            {
                throw new EdiMessageException(string.Format(Resources.EdiMessageProviderUnableToDetermineMessage, count));
            }

            if (count == 1)
            {
                return new AssemblyToLoad(messageClassLocations.ToList()[0].Item1, messageClassLocations.ToList()[0].Item2);
            }

            return new AssemblyToLoad();
        }

        private static string GetExecutingDirectory()
        {
            var location = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);

            var files = new StringBuilder();
            files.Append(location);
            files.Append(EdiMessageProviderConstants.Delimiter);

            return files.ToString();
        }

        /// <summary>
        /// Splits and retrieves a min number of segments from normalized message text.
        /// </summary>
        /// <param name="messageText">Edi message to retrieve the segments from.</param>
        /// <param name="characterSet">EDI character set to be used in the parsing of the message.</param>
        /// <param name="expectedSegmentCount">The expected segment count.</param>
        /// <returns>An array of Edifact segments found in the message.</returns>
        private static string[] SplitMessageMinimum(string messageText, IEdiCharacterSet characterSet, int expectedSegmentCount)
        {
           return EdiSplitter.SplitMessageMinimum(messageText, characterSet, expectedSegmentCount);      
        }    
    }
}
