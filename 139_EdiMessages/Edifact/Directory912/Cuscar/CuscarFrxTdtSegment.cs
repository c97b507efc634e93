using System;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar
{
	/// <summary>
	/// 2.3.5 TDT Details of transport Service Segment (FRX Type)
	/// </summary>
	/// <remarks>Mostly not used. FRX transactions are sent at the time when
	/// the shipment exists, which is not always known</remarks>
    [Serializable]
	public class CuscarFrxTdtSegment : AbstractSegmentBase
	{
		internal CuscarFrxTdtSegment(IEdiCharacterSet characterSet) : base( characterSet )
		{
		}
		
		public override string BuildSegment()
		{                     
			string tdtSegment = "TDT" + this.CharacterSet.IS3.ToString()
										+ "20"						//qualifier
										+ this.CharacterSet.IS4.ToString();			
			return tdtSegment;			
		}
	}
}
