// Written for the build: the CONTRL message TransmitProcess posts back to Sequoia when a message cannot be sent to NCTS
// (the MCP gateway's CustomContrlGenerator in 040 and the CNS gateway's in 103 are the same job); the error text is the
// NCTS gateway's error code (Q01 to Q23).
namespace CYRETIX.Sequoia.Gateways.Ncts
{
    using System;
    using System.Text;

    internal static class CustomContrlGenerator
    {
        private const char IS1 = (char)92;
        private const char IS3 = (char)35;
        private const char IS4 = '{';

        internal static string GenerateContrlMessage(string errorText, string messageReference, string agentCode)
        {
            var randomNumberText = new Random().Next().ToString();
            var contrlMessage = new StringBuilder();

            contrlMessage.AppendFormat("UNB{0}UNOA{1}2{2}NCTS{3}{4}{5}", IS3, IS1, IS3, IS3, agentCode, IS3);
            contrlMessage.AppendFormat("{0}{1}{2}{3}{4}{5}", DateTime.Now.ToString("yyMMdd"), IS1, DateTime.Now.ToString("HHmm"), IS3, randomNumberText, IS4);
            contrlMessage.AppendFormat("UNH{0}{1}{2}CONTRL{3}1{4}912{5}UN{6}", IS3, randomNumberText, IS3, IS1, IS1, IS1, IS4);
            contrlMessage.AppendFormat("UCI{0}{1}{2}NCTS{3}{4}{5}4{6}", IS3, messageReference, IS3, IS3, agentCode, IS3, IS4);
            contrlMessage.AppendFormat("FTX{0}AAA{1}{2}{3}{4}{5}", IS3, IS3, IS3, IS3, errorText, IS4);
            contrlMessage.AppendFormat("UNT{0}4{1}{2}{3}", IS3, IS3, randomNumberText, IS4);
            contrlMessage.AppendFormat("UNZ{0}1{1}{2}{3}", IS3, IS3, randomNumberText, IS4);

            return contrlMessage.ToString();
        }
    }
}
