using System;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fhl
{
    [Serializable]
    public class DescriptionOfGoodsSegment
    {
        private string m_DescriptionOfGoods;

        public string DescriptionOfGoods
        {
            get { return m_DescriptionOfGoods; }
            set
            {
                m_DescriptionOfGoods = value == null ? null : value.Replace(Environment.NewLine, " ");
            }
        }

        internal void ValidateMandatoryProperties()
        {
            RegexLibrary.AssertValid("^[A-Z0-9 \\-\\.]{1,545}$", m_DescriptionOfGoods, "DescriptionOfGoods");
        }

        internal void BuildSegment(StringBuilder message)
        {
            //When adding any new properties to this class please ensure that each property is
            // validated in the ValidateMandatoryProperties method as well as appended to the
            // message in this method please.
            if (string.IsNullOrEmpty(m_DescriptionOfGoods))
            {
                return;
            }

            string[] descriptionOfGoodsList = CargoImpHelperFunctions.SplitOnLength(m_DescriptionOfGoods, 65).ToArray();
            message.Append("TXT");

            for (int i = 0; i < descriptionOfGoodsList.Length; i++)
            {
                message.Append("/");
                message.Append(descriptionOfGoodsList[i]);
                message.Append(Environment.NewLine);
            }
        }
    }
}
