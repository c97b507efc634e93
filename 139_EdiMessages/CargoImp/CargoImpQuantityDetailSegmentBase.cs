/*
 * Base for Cargo-IMP segments that carry a shipment description code, a piece count and a weight.
 * Subclasses call BuildQuantityDetail and ParsePiecesAndWeight from their own ParseLine and
 * BuildLine overrides; the base versions of those two methods throw NotSupportedException. The
 * internal fields are filled directly during parsing, so parsed values bypass the upper-casing
 * setter.
 */
using System;
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp
{
    [Serializable]
    public class CargoImpQuantityDetailSegmentBase : ICargoImpSegment
    {
        internal string m_ShipmentDescriptionCode;
        internal string m_NumberOfPieces;
        internal CargoImpWeight m_WeightDetail;

        [ValidRegex("^T$|^M$|^E$|^C$|^P$", true)]
        public string ShipmentDescriptionCode
        {
            get
            {
                return m_ShipmentDescriptionCode;
            }
            set
            {
                m_ShipmentDescriptionCode = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture);
            }
        }

        [ValidRegex("^[0-9]{1,4}$", true)]
        public string NumberOfPieces
        {
            get
            {
                return m_NumberOfPieces;
            }
            set
            {
                m_NumberOfPieces = value;
            }
        }

        public CargoImpWeight WeightDetail
        {
            get { return m_WeightDetail; }
        }

        internal CargoImpQuantityDetailSegmentBase()
        {
            // The weight detail is created here and only exposed read-only, so it is never null on
            // a constructed instance.
            m_WeightDetail = new CargoImpWeight();
        }

        /// <summary>
        /// Produces "/", then the description code and the piece count with no separator between
        /// them, then the weight text, e.g. "/T5" followed by whatever BuildWeight returns.
        /// </summary>
        protected string BuildQuantityDetail()
        {
            StringBuilder quantityDetail = new StringBuilder();
            quantityDetail.Append("/");
            quantityDetail.Append(ShipmentDescriptionCode);
            quantityDetail.Append(NumberOfPieces);
            quantityDetail.Append(WeightDetail.BuildWeight());
            return quantityDetail.ToString();
        }

        /// <summary>
        /// Reads a one-character description code, then the piece count through the helper, then a
        /// weight if any characters remain, and returns how many characters were consumed. Starting
        /// on "T5" with nothing after, it reads code "T" and pieces "5" and returns 2.
        /// </summary>
        protected int ParsePiecesAndWeight(string lineToParse, int startPosition)
        {
            if (lineToParse == null)
            {
                throw new ArgumentException(Resources.ArgumentShouldNotBeNull, "lineToParse");
            }

            int position = startPosition;
            m_ShipmentDescriptionCode = lineToParse.Substring(position, 1);
            position++;
            m_NumberOfPieces = CargoImpHelperFunctions.ParsePieces(lineToParse, position);
            position += NumberOfPieces.Length;

            if (lineToParse.Length > position)
            {
                position += WeightDetail.ParseWeight(lineToParse, position);
            }

            return position - startPosition;
        }

        public virtual void ParseLine(string lineToParse)
        {
            throw new NotSupportedException();
        }

        public virtual string BuildLine()
        {
            throw new NotSupportedException();
        }
    }
}
