/*
 * Builds the P element of a rate line from either a piece count or a rate combination point,
 * chosen by which constructor was used.
 */
using System;
using System.Text;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb.RateDescriptionElements
{
    [Serializable]
    public class NumberOfPiecesRcpDetailsElement
    {
        private int? m_NumberOfPieces;
        private readonly string m_RateCombinationPoint;

        public NumberOfPiecesRcpDetailsElement(int numberOfPieces)
        {
            m_NumberOfPieces = numberOfPieces;
        }

        public NumberOfPiecesRcpDetailsElement(string rateCombinationPoint)
        {
            m_RateCombinationPoint = rateCombinationPoint;
        }

        internal string BuildElement()
        {
            var b = new StringBuilder("/");
            b.Append("P");
            // The count is used whenever it is set, so 5 gives "/P5"; otherwise the point text
            // follows P, as in "/PXXX".
            if(m_NumberOfPieces != null)
            {
                b.Append(m_NumberOfPieces.Value);
            }
            else
            {
                b.Append(m_RateCombinationPoint);
            }
            return b.ToString();
        }
    }
}
