using System;
using System.Text;
using CYRETIX.Sequoia.Common;
using System.Collections.ObjectModel;
using System.Globalization;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fsa
{
    /// <summary>
    /// Class used to create FSAs
    /// </summary>
    [Serializable()]
    public class FsaMessage : CargoImpMessageBase
    {
        private const string FSA_HEADER = "FSA";

        /// <summary>
        /// Create a new instance of the FsaMessage class
        /// </summary>
        /// <param name="characterSet">IEdiCharacterSet</param>
        public FsaMessage(IEdiCharacterSet characterSet) : base(characterSet)
        {
            _consignment = new Collection<FsaConsignment>();
        }

        private string _messageName = FSA_HEADER;
        public string MessageName
        {
            get { return _messageName; }
        }

        private Collection<FsaConsignment> _consignment;
        public ReadOnlyCollection<FsaConsignment> Consignment
        {
            get
            {
                return new ReadOnlyCollection<FsaConsignment>(_consignment);
            }
        }

        private string _version = "6";
        /// <summary>
        /// Version of the message
        /// </summary>
        [ValidRegex("^[0-9]{1,3}$")]
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        protected override void InitialiseMessageProperties()
        {
            base.InitialiseMessageProperties();
            this.AssociationAssignedCode = "IATA";
            this.ControllingAgency = "Z1";
            this.MessageReleaseVersion = "6";
            this.MessageType = "CIMFSA";
            this.RecipientQualifier = "IATA";
            this.SyntaxIdentifier = "UNO" + base.CharacterSet.UnoSuffix;
            this.SenderQualifier = "IATA";
            this.SyntaxVersion = "2";
            this.Directory = "0";
        }

        protected override string BuildCargoImpContent()
        {
            // Validate the class
            PropertyValidator.Validate(this);

            StringBuilder result = new StringBuilder();

            // Header segment
            result.Append(this.MessageName.Trim());
            result.Append("/");
            result.Append(this.Version.Trim());
            result.Append(Environment.NewLine);

            // Consignments
            foreach (FsaConsignment consignment in this.Consignment)
            {
                result.Append(consignment.BuildConsignment());
            }

            return result.ToString();
        }

        protected override void ParseCargoImpContent(string cargoImpContent)
        {
            if (string.IsNullOrEmpty(cargoImpContent))
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Properties.Resources.ErrorParsingX, FSA_HEADER));
            }

            // Find each line to parse
            string[] lineConcatenations = new string[] { Environment.NewLine };
            string[] messageLines = cargoImpContent.Split(lineConcatenations, StringSplitOptions.RemoveEmptyEntries);

            // Parse the message header
            ParseMessageHeader(messageLines[0]);

            // loop through all message lines and add on consignments
            int currentPosition = 1;
            while (currentPosition > 0)
            {
                currentPosition = ParseConsignments(messageLines, currentPosition);
            }

        }

        private int ParseConsignments(string[] messageLines, int startPosition)
        {
            int x = 0;
            // Buffer to store each consignment
            StringBuilder consignmentBuffer = new StringBuilder();

            for (int i = startPosition; i < messageLines.Length; i++)
            {
                // look up in the consignment loop, if we've already started consignment extraction
                if (x != 0 && RegexLibrary.TestValid("^[0-9]{3}$", messageLines[i].Substring(0, 3)))
                {
                    // end of a consignment
                    AddConsignmentDetail(consignmentBuffer.ToString());

                    // Reset for the next consignment reset the buffer
                    consignmentBuffer = new StringBuilder();

                    // But, don't forget; we still have this consignment line so put that in the buffer because it's part of the consigment in the next loop
                    consignmentBuffer.Append(messageLines[i] + Environment.NewLine);
                }
                else
                {
                    // just a consignment segment
                    consignmentBuffer.Append(messageLines[i] + Environment.NewLine);

                    if (i == (messageLines.Length - 1))
                    {
                        // end of the consignments in this FSA
                        AddConsignmentDetail(consignmentBuffer.ToString());
                    }
                }
                x++;
            }

            // When no more consignment lines left to process, indicate return to the callee
            if (startPosition + x == messageLines.Length)
            {
                return -1;
            }
            else
            {
                // otherwise, give it the start position so it has a starting point to begin once more
                return startPosition + x;
            }
        }

        private void AddConsignmentDetail(string consignment)
        {
            // add a new consignment to the message
            this.AddConsignment().ParseConsignment(consignment);
        }

        private void ParseMessageHeader(string segment)
        {
            _messageName = segment.Substring(0, 3);
            _version = segment.Substring(4).Trim();
        }

        /// <summary>
        /// Add a new FsaConsignment to the message
        /// </summary>
        /// <returns>Returns new FsaConsignment that was added</returns>
        public FsaConsignment AddConsignment()
        {
            FsaConsignment result = new FsaConsignment();
            _consignment.Add(result);
            return result;
        }
    }
}
