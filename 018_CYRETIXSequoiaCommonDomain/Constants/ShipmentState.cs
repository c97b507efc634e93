/*
 * Lists shipment lifecycle states, from creation through finalisation to completion, with values
 * for unfinalising and for a failed finalisation.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    /// <summary>
    /// Constant codes for the shipment state.
    /// </summary>
    public class ShipmentState
    {
        public const string ShipmentCreated = "6BE32D73-52E5-47C8-9F50-9E79011F0E3E";
        /// <summary>
        /// FinalisationInProgress and ErrorInFinalisation differ from ShipmentFinalised, so a test
        /// for finalised does not match them.
        /// </summary>
        public const string FinalisationInProgress = "5220A0B5-1B0D-444B-A99E-9E79011F5FCC";
        public const string ShipmentFinalised = "BA389D19-F453-4D10-ADAA-9E79011F884C";
        public const string ShipmentUnfinalised = "A58584AD-0112-42B1-8C4F-9E79011F9883";
        public const string ShipmentComplete = "8065869A-CB38-42DB-AFF3-9E79011FA9FA";
        public const string ErrorInFinalisation = "5C2D379A-696A-4C35-90D1-9F4900711996";
    }
}
