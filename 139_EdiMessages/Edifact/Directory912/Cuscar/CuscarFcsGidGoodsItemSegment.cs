using System;
using System.Text;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar
{
    /// <summary>
    /// Class which represents CUSCAR FCS Edifact group
    /// </summary>
    [Serializable]
    public class CuscarFcsGidGoodsItemSegment: AbstractSegmentBase
    {
        private readonly CuscarGidGoodsItemSegment m_CuscarGidGoodsItemSegment;

        private readonly CuscarQtyQuantitySegment m_CuscarQtyNumberExpectedSegment;
        
        private readonly CuscarMeaSegment m_CuscarMeaSegment;

        /// <summary>
        /// Gets or sets the split number.
        /// </summary>
        /// <value>The split number.</value>
        public string SplitNumber
        {
            get
            {
                return m_CuscarGidGoodsItemSegment.GoodsItemNumber;
            }
            set
            {
                m_CuscarGidGoodsItemSegment.GoodsItemNumber = value;
            }
        }

        /// <summary>
        /// Gets or sets the quantity manifested.
        /// </summary>
        /// <value>The quantity manifested.</value>
        public string QuantityManifested
        {
            get
            {
                return m_CuscarQtyNumberExpectedSegment.NumberOfPieces;
            }
            set
            {
                m_CuscarQtyNumberExpectedSegment.NumberOfPieces = value;
            }
        }

        /// <summary>
        /// Gets or sets the weight.
        /// </summary>
        /// <value>The weight.</value>
        public string Weight
        {
            get { return m_CuscarMeaSegment.Weight; }
            set
            {
                m_CuscarMeaSegment.Weight = value;
            }
        }

        /// <summary>
        /// Gets or sets the kgs lbs qualifier.
        /// </summary>
        /// <value>The kgs lbs qualifier.</value>
        public string WeightCode
        {
            get
            {
                return m_CuscarMeaSegment.WeightCode;
            }
            set
            {
                m_CuscarMeaSegment.WeightCode = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CuscarFcsGidGoodsItemSegment"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        internal CuscarFcsGidGoodsItemSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_CuscarGidGoodsItemSegment = new CuscarGidGoodsItemSegment(characterSet);
            m_CuscarMeaSegment = new CuscarMeaSegment(characterSet);
            m_CuscarQtyNumberExpectedSegment = new CuscarQtyQuantitySegment(characterSet, "118");
        }

        /// <summary>
        /// Builds the segment.
        /// </summary>
        /// <returns></returns>
        public override string BuildSegment()
        {
            var segmentContents = new StringBuilder();
            segmentContents.Append(m_CuscarGidGoodsItemSegment.BuildSegment());
            segmentContents.Append(m_CuscarQtyNumberExpectedSegment.BuildSegment());
            segmentContents.Append(m_CuscarMeaSegment.BuildSegment());

            return segmentContents.ToString();
        }

        /// <summary>
        /// Parses the segment.
        /// </summary>
        /// <param name="segment">The segment.</param>
        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException();
            }
            foreach (var message in EdiSplitter.SplitMessage(segment, CharacterSet))
            {
                if (!string.IsNullOrEmpty(message))
                {
                    switch (message.Substring(0, 3))
                    {
                        case "GID":
                            m_CuscarGidGoodsItemSegment.ParseSegment(message + CharacterSet.IS4);
                            break;
                        case "QTY":
                            m_CuscarQtyNumberExpectedSegment.ParseSegment(message + CharacterSet.IS4);
                            break;
                        case "MEA":
                            m_CuscarMeaSegment.ParseSegment(message + CharacterSet.IS4);
                            break;
                    }
                }
            }
        }
    }
}
