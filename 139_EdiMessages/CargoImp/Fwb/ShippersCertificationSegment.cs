/*
 * Writes the CER line as "CER/" plus the signature and a newline, and writes nothing when the
 * signature is null or empty.
 */
using System;
using System.Text;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb
{
    [Serializable]
    public class ShippersCertificationSegment 
    {
        public string Signature { get; set; }

        internal void BuildSegment(StringBuilder message)
        {
            if(String.IsNullOrEmpty(Signature))
            {
                return;
            }
            message.Append("CER");
            message.Append("/");
            message.Append(Signature);
            message.Append(Environment.NewLine);
        }
    }
}
