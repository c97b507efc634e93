/*
 * Builds a one-line reply message from an error text, a message reference and an agent code by
 * appending fixed segments in order and then rewriting some characters. Judging by where they
 * appear, IS1 splits components within an element, IS3 follows each tag and splits elements, and
 * IS4 ends each segment. One random number, drawn once per call, links the opening, header,
 * trailer and closing segments.
 */
using System;
using System.Text;

namespace CYRETIX.Sequoia.Gateways.Mcp
{
    internal static class CustomContrlGenerator
    {
        private const char IS1 = (char) 92;
        private const char IS3 = (char) 35; 
        private const char IS4 = '{';

        /// <summary>
        /// Inputs are inserted as given, and a null argument formats as empty text. Date and time
        /// come from the local clock, so HHmm renders 9:05 pm as 2105.
        /// </summary>
        internal static string GenerateContrlMessage(string errorText, string messageReference, string agentCode)
        {
            // Drawn only once so that UNB, UNH, UNT and UNZ all carry the same value. A second
            // draw for any of them would make the segments disagree.
            var randomNumberText = GetRandomNumber().ToString();
            var date = DateTime.Now.ToString("yyMMdd");
            var time = DateTime.Now.ToString("HHmm");
            var contrlMessage = new StringBuilder();

            contrlMessage.AppendFormat("UNB{0}UNOA{1}2{2}", IS3, IS1, IS3);
            contrlMessage.AppendFormat("CHIEF{0}IATA{1}FCS{2}", IS1, IS3, agentCode);
            contrlMessage.AppendFormat("{0}IATA{1}{2}{3}{4}", IS1, IS1, messageReference, IS3, date);
            contrlMessage.AppendFormat("{0}{1}{2}{3}{4}{5}", IS1, time, IS3, randomNumberText, IS3, IS3);
            contrlMessage.AppendFormat("{0}A{1}UNH{2}{3}{4}", IS3, IS4, IS3, randomNumberText, IS3);
            contrlMessage.AppendFormat("CONTRL{0}1{1}912{2}UN{3}", IS1, IS1, IS1, IS4);
            contrlMessage.AppendFormat("UCI{0}MCPCHIEFEDI{1}{2}", IS3, IS1, IS1);
            contrlMessage.AppendFormat("{0}{1}FCP{2}", messageReference, IS3, agentCode);
            contrlMessage.AppendFormat("{0}{1}{2}3{3}", IS3, messageReference, IS3, IS4);
            contrlMessage.AppendFormat("UCM{0}{1}{2}94{3}CUSDEC{4}2", IS3, messageReference, IS1, IS3, IS1);
            contrlMessage.AppendFormat("{0}912{1}UN{2}109502{3}", IS1, IS1, IS1, IS4);
            contrlMessage.AppendFormat("UCX{0}3{1}6{2}", IS3, IS3, IS4);
            contrlMessage.AppendFormat("FTX{0}AAA{1}{2}{3}", IS3, IS3, IS3, IS3);
            contrlMessage.AppendFormat("{0}{1}", errorText, IS4);
            contrlMessage.AppendFormat("UNT{0}6{1}{2}{3}", IS3, IS3, randomNumberText, IS4);
            contrlMessage.AppendFormat("UNZ{0}1{1}{2}{3}", IS3, IS3, randomNumberText, IS4);

            // Runs over the whole built text, so an asterisk inside errorText or messageReference
            // also becomes IS1. It runs before the next replacement, so ":*" becomes ":" plus IS1
            // and is then rewritten to ";" plus IS1.
            contrlMessage.Replace("*", IS1.ToString());
            contrlMessage.Replace(":\\", ";\\"); // ensure we escape any embedded reserved characters correctly. 

            return contrlMessage.ToString();
        }

        /// <summary>
        /// Makes a new Random on each call and returns a non-negative int below int.MaxValue.
        /// </summary>
        internal static int GetRandomNumber()
        {
            var rand = new Random();
            return rand.Next();
        }
    }
}
