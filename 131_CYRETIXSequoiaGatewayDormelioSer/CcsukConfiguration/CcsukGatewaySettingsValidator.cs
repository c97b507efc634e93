/*
 * Checks a CcsukGatewaySettings object against a fixed set of rules and lazily yields one failure
 * record for each rule it breaks. ValidateThis chains three group iterators in order: gateway
 * connection, credentials, then message queues. Each group calls single-rule methods that return
 * null on a pass or a FailedValidationResult on a failure, and yields only the failures. No rule
 * stops the ones after it, so one pass can report several problems. Numeric rules go through the
 * exclusive IsBetween check, and the address format rules use one shared pattern.
 */
namespace CYRETIX.Sequoia.Gateways.Dormelio.Common.CcsukConfiguration
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.Gateways.Dormelio.Common.Properties;

    /// <summary>
    /// Ccsuk Gateway Settings validator
    /// </summary>
    public static class CcsukGatewaySettingsValidator
    {
        /// <summary>
        /// IsBetween excludes both bounds, so the smallest retry interval accepted is 30; a value
        /// of 29 fails.
        /// </summary>
        private const int ConnectionRetryIntervalLowerBounds = 29;

        /// <summary>
        /// Exclusive as well, so the largest retry interval accepted is 14400; a value of 14401
        /// fails.
        /// </summary>
        private const int ConnectionRetryIntervalUpperBounds = 14401;

        /// <summary>
        /// Poll interval uses the same exclusive window as the retry interval, so it accepts 30
        /// through 14400.
        /// </summary>
        private const int PollIntervalLowerBounds = 29;

        private const int PollIntervalUpperBounds = 14401;

        /// <summary>
        /// With exclusive comparison, -1 and 65536 give an accepted port range of 0 through 65535.
        /// Zero passes and 65536 fails, and both CcsukPort and LocalPort use these bounds.
        /// </summary>
        private const int PortLowerBounds = -1;

        private const int PortUpperBounds = 65536;

        /// <summary>
        /// Both address format rules pass this one pattern to RegexLibrary.TestValid, so changing
        /// it changes what host and participant addresses accept together.
        /// </summary>
        private const string ServerRegex = "(^|\\s|(\\[))(::)?([a-f\\d]{1,4}::?){0,7}(\\d{1,3}\\.\\d{1,3}\\.\\d{1,3}\\.\\d{1,3}(?=(?(2)\\]|($|\\s|(?(3)($|\\s)|(?(4)($|\\s)|:\\d)))))|((?(3)[a-f\\d]{1,4})|(?(4)[a-f\\d]{1,4}))(?=(?(2)\\]|($|\\s))))(?(2)\\])(:\\d{1,5})?";

        /// <summary>
        /// Checks if value is between high and low
        /// </summary>
        /// <param name="val">name of value</param>
        /// <param name="low">low bound of value</param>
        /// <param name="high">high bound of value</param>
        /// <returns>true or false</returns>
        internal static bool IsBetween(this int val, int low, int high)
        {
            // Both comparisons are strict, so a value equal to either bound returns false. For
            // example, 30.IsBetween(29, 14401) is true and 29.IsBetween(29, 14401) is false. This
            // is an extension method, so any int in the assembly can call it.
            return val > low && val < high;
        }

        /// <summary>
        /// Validate this CCSUK settings
        /// </summary>
        /// <param name="settingsToValidate">Settings object to validate</param>
        /// <returns>A collection of <see cref="IFailedValidationResult"/> items, one per failed validation test; an empty collection if all tests pass</returns>
        public static IEnumerable<IFailedValidationResult> ValidateThis(CcsukGatewaySettings settingsToValidate)
        {
            // This is an iterator, so no rule runs until the caller enumerates the result, and
            // enumerating again runs every rule again. A null argument is not caught here; the
            // NullReferenceException surfaces on the first MoveNext, not at the call.
            foreach (var result in ValidateGatewayConnection(settingsToValidate))
            {
                yield return result;
            }

            foreach (var result in ValidateCredentials(settingsToValidate))
            {
                yield return result;
            }

            foreach (var result in ValidateMessageQueueDetails(settingsToValidate))
            {
                yield return result;
            }
        }

        /// <summary>
        /// Results come out in the order of these calls: host address, participant address, the two
        /// ports, poll interval and then retry interval.
        /// </summary>
        private static IEnumerable<IFailedValidationResult> ValidateGatewayConnection(CcsukGatewaySettings settingsToValidate)
        {
            var result = ValidateHostAddressPopulated(settingsToValidate);
            if (result != null)
            {
                yield return result;
            }

            // The format check runs after the mandatory check and skips blank values. A missing
            // host address therefore yields only the mandatory message and no format message.
            result = ValidateHostAddressValid(settingsToValidate);
            if (result != null)
            {
                yield return result;
            }

            result = ValidateParticipantAddressPopulated(settingsToValidate);
            if (result != null)
            {
                yield return result;
            }

            result = ValidateParticipantAddressValid(settingsToValidate);
            if (result != null)
            {
                yield return result;
            }

            // Both port rules share PortLowerBounds and PortUpperBounds; they differ only in the
            // property read and the message.
            result = ValidateCcsukPortInRange(settingsToValidate);
            if (result != null)
            {
                yield return result;
            }

            result = ValidateLocalPortInRange(settingsToValidate);
            if (result != null)
            {
                yield return result;
            }

            result = ValidatePollIntervalInRange(settingsToValidate);
            if (result != null)
            {
                yield return result;
            }

            result = ValidateConnectionRetryIntervalInRange(settingsToValidate);
            if (result != null)
            {
                yield return result;
            }
        }

        private static IFailedValidationResult ValidateConnectionRetryIntervalInRange(CcsukGatewaySettings settingsToValidate)
        {
            // Example: a retry interval of 30 returns null, while 14401 falls through to a
            // failure.
            if (settingsToValidate.ConnectionRetryInterval.IsBetween(ConnectionRetryIntervalLowerBounds, ConnectionRetryIntervalUpperBounds))
            {
                return null;
            }

            // RuleName is a string literal that matches the method name, so renaming the method
            // leaves the reported rule name unchanged.
            return new FailedValidationResult
            {
                ErrorMessage = Resources.DormelioGatewaySettingsConnectionRetryIntervalRangeMessage,
                RuleName = "ValidateConnectionRetryIntervalInRange"
            };
        }

        private static IFailedValidationResult ValidatePollIntervalInRange(CcsukGatewaySettings settingsToValidate)
        {
            if (settingsToValidate.PollInterval.IsBetween(PollIntervalLowerBounds, PollIntervalUpperBounds))
            {
                return null;
            }

            return new FailedValidationResult
            {
                ErrorMessage = Resources.DormelioGatewaySettingsConnectionPollIntervalRangeMessage,
                RuleName = "ValidatePollIntervalInRange"
            };
        }

        private static IFailedValidationResult ValidateLocalPortInRange(CcsukGatewaySettings settingsToValidate)
        {
            if (settingsToValidate.LocalPort.IsBetween(PortLowerBounds, PortUpperBounds))
            {
                return null;
            }

            return new FailedValidationResult
            {
                ErrorMessage = Resources.DormelioGatewaySettingsConnectionLocalPortRangeMessage,
                RuleName = "ValidateLocalPortInRange"
            };
        }

        private static IFailedValidationResult ValidateCcsukPortInRange(CcsukGatewaySettings settingsToValidate)
        {
            if (settingsToValidate.CcsukPort.IsBetween(PortLowerBounds, PortUpperBounds))
            {
                return null;
            }

            return new FailedValidationResult
            {
                ErrorMessage = Resources.DormelioGatewaySettingsConnectionDormelioPortRangeMessage,
                RuleName = "ValidateCcsukPortInRange"
            };
        }

        private static IFailedValidationResult ValidateParticipantAddressValid(CcsukGatewaySettings settingsToValidate)
        {
            // Null, empty and whitespace-only values pass here because
            // ValidateParticipantAddressPopulated already reports them. The short-circuit || means
            // Trim is only called on a non-null string.
            if (string.IsNullOrEmpty(settingsToValidate.ParticipantAddress) || string.IsNullOrEmpty(settingsToValidate.ParticipantAddress.Trim()))
            {
                return null;
            }

            // The untrimmed value goes to the pattern test, so leading or trailing spaces reach
            // the regex as they are.
            if (RegexLibrary.TestValid(ServerRegex, settingsToValidate.ParticipantAddress))
            {
                return null;
            }

            return new FailedValidationResult
            {
                ErrorMessage = Resources.DormelioGatewaySettingsConnectionParticipantAddressFormatMessage,
                RuleName = "ValidateParticipantAddressValid"
            };
        }

        private static IFailedValidationResult ValidateParticipantAddressPopulated(CcsukGatewaySettings settingsToValidate)
        {
            // The rule passes only for a non-null value that is not blank after trimming, so "   "
            // fails. The && short-circuit keeps Trim away from null.
            if (!string.IsNullOrEmpty(settingsToValidate.ParticipantAddress) && !string.IsNullOrEmpty(settingsToValidate.ParticipantAddress.Trim()))
            {
                return null;
            }

            return new FailedValidationResult
            {
                ErrorMessage = Resources.DormelioGatewaySettingsConnectionParticipantAddressMandatoryMessage,
                RuleName = "ValidateParticipantAddressPopulated"
            };
        }

        private static IFailedValidationResult ValidateHostAddressValid(CcsukGatewaySettings settingsToValidate)
        {
            // Blank host addresses are left to ValidateHostAddressPopulated, in the same way the
            // participant address rule leaves them to its own mandatory check.
            if (string.IsNullOrEmpty(settingsToValidate.CcsukHostAddress) || string.IsNullOrEmpty(settingsToValidate.CcsukHostAddress.Trim()))
            {
                return null;
            }

            if (RegexLibrary.TestValid(ServerRegex, settingsToValidate.CcsukHostAddress))
            {
                return null;
            }

            return new FailedValidationResult
            {
                ErrorMessage = Resources.DormelioGatewaySettingsConnectionDormelioHostAddressFormatMessage,
                RuleName = "ValidateHostAddressValid"
            };
        }

        private static IFailedValidationResult ValidateHostAddressPopulated(CcsukGatewaySettings settingsToValidate)
        {
            if (!string.IsNullOrEmpty(settingsToValidate.CcsukHostAddress) && !string.IsNullOrEmpty(settingsToValidate.CcsukHostAddress.Trim()))
            {
                return null;
            }

            return new FailedValidationResult
            {
                ErrorMessage = Resources.DormelioGatewaySettingsConnectionDormelioHostAddressMandatoryMessage,
                RuleName = "ValidateHostAddressPopulated"
            };
        }

        private static IEnumerable<IFailedValidationResult> ValidateCredentials(CcsukGatewaySettings settingsToValidate)
        {
            // The login failure, if any, is yielded before the password failure.
            var result = ValidateLoginPopulated(settingsToValidate);
            if (result != null)
            {
                yield return result;
            }

            result = ValidatePasswordPopulated(settingsToValidate);
            if (result != null)
            {
                yield return result;
            }
        }

        private static IFailedValidationResult ValidatePasswordPopulated(CcsukGatewaySettings settingsToValidate)
        {
            // A password made only of whitespace counts as missing.
            if (!string.IsNullOrEmpty(settingsToValidate.Password) && !string.IsNullOrEmpty(settingsToValidate.Password.Trim()))
            {
                return null;
            }

            return new FailedValidationResult
            {
                ErrorMessage = Resources.DormelioGatewaySettingsConnectionPasswordMandatoryMessage,
                RuleName = "ValidatePasswordPopulated"
            };
        }

        private static IFailedValidationResult ValidateLoginPopulated(CcsukGatewaySettings settingsToValidate)
        {
            // The login rule reads the HostMnemonic property; a null, empty or whitespace-only
            // value yields the login name message.
            if (!string.IsNullOrEmpty(settingsToValidate.HostMnemonic) && !string.IsNullOrEmpty(settingsToValidate.HostMnemonic.Trim()))
            {
                return null;
            }

            return new FailedValidationResult
            {
                ErrorMessage = Resources.DormelioGatewaySettingsConnectionLoginNameMandatoryMessage,
                RuleName = "ValidateLoginPopulated"
            };
        }

        private static IEnumerable<IFailedValidationResult> ValidateMessageQueueDetails(CcsukGatewaySettings settingsToValidate)
        {
            // The outbound rule, which reads SendQueueName, runs before the inbound rule, which
            // reads ReceiveQueueName, so the failures come out in that order.
            var result = OutboundQueueNamePopulated(settingsToValidate);
            if (result != null)
            {
                yield return result;
            }

            result = InboundQueueNamePopulated(settingsToValidate);
            if (result != null)
            {
                yield return result;
            }
        }

        private static IFailedValidationResult InboundQueueNamePopulated(CcsukGatewaySettings settingsToValidate)
        {
            if (!string.IsNullOrEmpty(settingsToValidate.ReceiveQueueName) && !string.IsNullOrEmpty(settingsToValidate.ReceiveQueueName.Trim()))
            {
                return null;
            }

            return new FailedValidationResult
            {
                ErrorMessage = Resources.DormelioGatewaySettingsConnectionInboundQueueNameMandatoryMessage,
                RuleName = "InboundQueueNamePopulated"
            };
        }

        private static IFailedValidationResult OutboundQueueNamePopulated(CcsukGatewaySettings settingsToValidate)
        {
            if (!string.IsNullOrEmpty(settingsToValidate.SendQueueName) && !string.IsNullOrEmpty(settingsToValidate.SendQueueName.Trim()))
            {
                return null;
            }

            return new FailedValidationResult
            {
                ErrorMessage = Resources.DormelioGatewaySettingsConnectionOutboundQueneNameMandatoryMessage,
                RuleName = "OutboundQueueNamePopulated"
            };
        }
    }
}
