/*
 * Converts between Shed objects and their display text for a bound control. A Shed is shown as its
 * code, a space and its location's IATA port code, for example code "A1" at port "XYZ" gives "A1
 * XYZ". Strings pass through unchanged in both directions; any other parse input goes to the base
 * DataConverter.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.TorroVik.Prearrival
{
	public class AgentPrearrivalShedDataConverter : DataConverter
	{
        public override Type DataType
        {
            get
            {
                return typeof(Shed);
            }
        }

        public override bool CanParse
        {
            get { return true; }
        }


        public IPersistenceController PersistenceController { get; set; }

        public AgentPrearrivalShedDataConverter(IPersistenceController persistenceController)
		{
            PersistenceController = persistenceController;			
		}

        protected override object FormatCore(Type desiredType, object valueToConvert)
        {
            // A value that is neither a string nor a Shed, including null, is shown as empty text.
            if (valueToConvert is string) return valueToConvert;

            var shedToDisplay = valueToConvert as Shed;
            if (shedToDisplay != null) return ShedDisplayFormat(shedToDisplay);

            return string.Empty;
        }

        public static string ShedDisplayFormat(Shed shedToDisplay)
        {
            return String.Format("{0} {1}", shedToDisplay.Code, shedToDisplay.UnLocation.IataPortCode);
        }

        protected override object ParseCore(Type desiredType, object valueToParse)
        {
            // Typed text is passed back as it stands; no Shed is looked up here.
            if (valueToParse is string) return valueToParse;

            return base.ParseCore(desiredType, valueToParse);
        }
    }
}
