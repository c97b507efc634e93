/*
 * Describes the dimensions of a rate line and renders them as an ND element. The parameterless
 * constructor means no dimensions and stores the NDA marker. The other constructor requires weight
 * code and weight as a pair, and a piece count whenever a unit code is given.
 * RateDescriptionSegment reads MeasurementUnitCode to decide whether to write the element inline.
 */
using System;
using System.Globalization;
using System.Text;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb.RateDescriptionElements
{
    [Serializable]
    public class DimensionsElement
    {

        private readonly char? m_WeightCode;
        private readonly decimal? m_Weight;
        private readonly string m_MeasurementUnitCode;
        private readonly int m_Length;
        private readonly int m_Width;
        private readonly int m_Height;
        private readonly int? m_NumberOfPieces;



        public string MeasurementUnitCode
        {
            get { return m_MeasurementUnitCode; }
        }

        public DimensionsElement()
        {
            //represents no dimensions given on this unit.
            m_WeightCode = null;
            m_Weight = null;
            m_MeasurementUnitCode = "NDA";
            m_Length = 0;
            m_Width = 0;
            m_Height = 0;
            m_NumberOfPieces = null;
        }

        public DimensionsElement(char? weightCode, decimal? weight, string measurementUnitCode, int length, int width,
            int height, int? numberOfPieces)
        {
            // Weight code and weight must be both null or both set; supplying only one of them
            // throws.
            if ((weightCode != null && weight == null) ||
                (weightCode == null && weight != null))
            {
                throw new InvalidOperationException("Both weightCode and weight must be specified");
            }

            if (!String.IsNullOrEmpty(measurementUnitCode) && numberOfPieces == null)
            {
                throw new InvalidOperationException("numberOfPieces is required when measurementUnitCode is specified");
            }

            m_WeightCode = weightCode;
            m_Weight = weight;
            // A null or empty unit code falls back to NDA, so length, width, height and pieces are
            // then never written.
            m_MeasurementUnitCode = String.IsNullOrEmpty(measurementUnitCode) ? "NDA" : measurementUnitCode;
            m_Length = length;
            m_Width = width;
            m_Height = height;
            m_NumberOfPieces = numberOfPieces;
        }

        public string BuildElement()
        {
            var b = new StringBuilder("/");
            b.Append("N");
            b.Append("D");
            b.Append("/");

            if(m_WeightCode != null && m_Weight != null)
            {
                b.Append(m_WeightCode.Value);
                // The weight is rounded to one decimal in invariant culture, so 'K' with 12.34
                // gives "K12.3".
                b.Append(m_Weight.Value.ToString("0.0", CultureInfo.InvariantCulture));
            }

            b.Append("/");
            b.Append(MeasurementUnitCode);
            // For the parameterless form the output is "/ND//NDA". Unit CMT with 10, 20, 30 and 2
            // pieces, plus the weight above, gives "/ND/K12.3/CMT10-20-30/2".
            if(MeasurementUnitCode != "NDA")
            {
                b.Append(m_Length);
                b.Append("-");
                b.Append(m_Width);
                b.Append("-");
                b.Append(m_Height);
                if(m_NumberOfPieces != null)
                {
                    b.Append("/");
                    b.Append(m_NumberOfPieces.Value);
                }
            }

            return b.ToString();
        }
    }
}
