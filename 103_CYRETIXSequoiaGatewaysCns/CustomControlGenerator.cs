/*
 * Builds a CONTRL message as one string of EDIFACT-style segments (UNB, UNH, UCI, UCM, UCX, FTX,
 * UNT, UNZ) that reports the given error text against a message reference and an agent code. The
 * body is assembled by appending fixed fragments in order, using ':', '+' and an apostrophe as
 * separators. Two text replacements are then applied over the whole body. A single random number
 * serves as the reference in the UNB, UNH, UNT and UNZ segments.
 */
using System;
using System.Text;

namespace CYRETIX.Sequoia.Gateways.Cns
{
    internal static class CustomContrlGenerator
    {
        internal static string GenerateContrlMessage(string errorText, string messageReference, string agentCode)
        {
            string generatedReferenceNumber = GetRandomNumber().ToString();
            // Date and time come from two separate reads of the local clock, formatted as
            // two-digit year, month and day, and as 24-hour hour and minute.
            string dateString = DateTime.Now.ToString("yyMMdd");
            string timeString = DateTime.Now.ToString("HHmm");

            StringBuilder contrlMessageBody = new StringBuilder();

            const char IS1 = ':';
            const char IS3 = '+';
            const char IS4 = '\'';

            contrlMessageBody.AppendFormat("UNB{0}UNOB{1}2{2}", IS3, IS1, IS3);
            contrlMessageBody.AppendFormat("CNSCHIEFEDI{0}IATA{1}CNS{2}", IS1, IS3, agentCode);
            contrlMessageBody.AppendFormat("{0}IATA{1}{2}{3}{4}", IS1, IS1, messageReference, IS3, dateString);
            contrlMessageBody.AppendFormat("{0}{1}{2}{3}{4}{5}", IS1, timeString, IS3, generatedReferenceNumber, IS3, IS3);
            contrlMessageBody.AppendFormat("{0}A{1}UNH{2}{3}{4}", IS3, IS4, IS3, generatedReferenceNumber, IS3);
            contrlMessageBody.AppendFormat("CONTRL{0}1{1}912{2}UN{3}", IS1, IS1, IS1, IS4);
            contrlMessageBody.AppendFormat("UCI{0}CNSCHIEFEDI{1}{2}", IS3, IS1, IS1);
            contrlMessageBody.AppendFormat("{0}{1}FCP{2}", messageReference, IS3, agentCode);
            contrlMessageBody.AppendFormat("{0}{1}{2}3{3}", IS3, messageReference, IS3, IS4);
            contrlMessageBody.AppendFormat("UCM{0}{1}{2}94{3}CUSDEC{4}2", IS3, messageReference, IS1, IS3, IS1);
            contrlMessageBody.AppendFormat("{0}912{1}UN{2}109502{3}", IS1, IS1, IS1, IS4);
            contrlMessageBody.AppendFormat("UCX{0}3{1}6{2}", IS3, IS3, IS4);
            contrlMessageBody.AppendFormat("FTX{0}AAA{1}{2}{3}", IS3, IS3, IS3, IS3);
            // The error text goes into the FTX segment as given, apart from the replacements
            // below.
            contrlMessageBody.AppendFormat("{0}{1}", errorText, IS4);
            contrlMessageBody.AppendFormat("UNT{0}6{1}{2}{3}", IS3, IS3, generatedReferenceNumber, IS4);
            contrlMessageBody.AppendFormat("UNZ{0}1{1}{2}{3}", IS3, IS3, generatedReferenceNumber, IS4);

            // The replacements run over the whole body, not only the error text. A '*' in the
            // reference or agent code also becomes ':', and any ':\' sequence, including one just
            // produced, becomes ';\'.
            contrlMessageBody.Replace("*", IS1.ToString());
            contrlMessageBody.Replace(":\\", ";\\");

            return contrlMessageBody.ToString();
        }

        internal static int GetRandomNumber()
        {
            // A new Random is created on each call, and Next returns a value from 0 up to
            // int.MaxValue - 1.
            Random rnd = new Random();

            return rnd.Next();
        }
    }
}
