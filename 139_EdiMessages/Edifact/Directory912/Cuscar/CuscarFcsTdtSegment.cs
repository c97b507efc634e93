using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar
{
    /// <summary>
    /// Class which encapsulates the CUSCAR TDT Edifact message segment
    /// </summary>
    [Serializable]
    public class CuscarFcsTdtSegment : AbstractSegmentBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CuscarFcsTdtSegment"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        internal CuscarFcsTdtSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        { }

        /// <summary>
        /// Builds the segment.
        /// </summary>
        /// <returns></returns>
        public override string BuildSegment()
        {
            return string.Concat("TDT", CharacterSet.IS3.ToString(), "20", CharacterSet.IS4.ToString());
        }
    }
}
