/*
 * Creates air waybill number stock for a carrier from a batch given as a first number plus either
 * a count or a last number. Errors from the batch's own validation and a range check go into one
 * list and are thrown together as a fault, so nothing is stored unless all checks pass. A valid
 * range is expanded into eight-digit numbers that each end in a check digit. The data provider is
 * asked about these numbers, and the remaining ones are then stored one at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;

namespace CYRETIX.Sequoia.TransportationService.AirWaybillStockImpl
{
    internal class AirWaybillStockImpl
    {
        private readonly ITransportationDataProvider m_DataProvider;

        public AirWaybillStockImpl(ITransportationDataProvider dataProvider)
        {
            m_DataProvider = dataProvider; 
        }

        public void CreateBatch(IAirWaybillBatch batch)
        {
            var errors = Validate(batch);

            // The range is worked out before the fault is thrown so that its limit error joins the
            // validation errors. For example, first number "12345675" gives serial 1234567, and a
            // count of 3 gives last serial 1234569.
            int serialNumber = ExtractSerialNumber(batch.FirstAirWaybillNumber);

            int lastSerialNumber;
            if (batch.NumberOfAirWaybills != null)
            {
                lastSerialNumber = serialNumber + batch.NumberOfAirWaybills.Value - 1;
            }
            else
            {
                lastSerialNumber = ExtractSerialNumber(batch.LastAirWaybillNumber);
            }

            // Serials have seven digits and the eighth is the check digit, so a last serial above
            // 9999999 cannot be written.
            if (lastSerialNumber > 9999999)
                errors.Add("The quantity of Air Waybills requested exceeds the 8 digit limit.");

            if (errors.Any())
                throw new FaultException<AirWaybillBatchValidationFault>(
                                                                                new AirWaybillBatchValidationFault
                                                                                    {
                                                                                        ValidationErrors = errors
                                                                                    },
                                                                                new FaultReason(
                                                                                    "Create batch failed validation"));
            
            CreateByLastNumber(serialNumber, lastSerialNumber, batch.Carrier.Id);
        }

        private void CreateByLastNumber(int serialNumber, int lastSerialNumber, Guid airCarriedId)
        {
            var awbsToCheck = new List<string>();
            for (int airWaybillNumber = serialNumber; airWaybillNumber <= lastSerialNumber; airWaybillNumber++)
            {
                awbsToCheck.Add(AppendCheckSum(airWaybillNumber));
            }

            var unusedAirWaybills = m_DataProvider.GetUnusedAirWaybillNumbers(awbsToCheck, airCarriedId);

            // Every number in the range that is missing from the list the provider returns is
            // added as stock for the carrier.
            foreach (var item in awbsToCheck.Where(item => !unusedAirWaybills.Contains(item)))
            {
                m_DataProvider.AddAirWaybillStock(item, airCarriedId);
            }
        }

        /// <summary>
        /// Appends serial mod 7 as the check digit and left-pads to eight characters. For example,
        /// 1234567 gives "12345675" and 42 gives "00000420".
        /// </summary>
        private string AppendCheckSum(int serialNumber)
        {
            return (Convert.ToString(serialNumber) + Convert.ToString(serialNumber % 7)).PadLeft(8, '0');
        }

        /// <summary>
        /// An eight-character number has its check digit dropped; a number of any other length is
        /// parsed whole. Unparseable text yields 0, because TryParse sets its output to 0 on
        /// failure.
        /// </summary>
        private int ExtractSerialNumber(string awb)
        {
            int serialNumber;
            int.TryParse(awb.Length == 8 ? awb.Substring(0, 7) : awb, out serialNumber);
            return serialNumber;
        }

        /// <summary>
        /// Runs commit-level validation up to the Error level and keeps only the error messages.
        /// </summary>
        private IList<string> Validate(IAirWaybillBatch objectToValidate)
        {
            IList<string> errors = new List<string>();
            ValidationContext validationContext = new ValidationContext
                                                      {
                                                          ValidationLevel = ValidationLevel.Error,
                                                          ValidationMode = ValidationMode.UpToSpecifiedLevel,
                                                          ValidationType = ValidationType.Commit
                                                      };

            IList<IValidationError> validationErrors = objectToValidate.Validate(validationContext).ToList();

            foreach (IValidationError error in validationErrors)
            {
                errors.Add(error.ErrorMessage);
            }

            return errors;
        }
    }
}
