/*
 * Describes a directory 04A CUSDEC message built from the directory 912 segment types imported
 * above. Each Add method takes a code or id, or nothing, and returns a segment object for further
 * filling.
 */
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    public interface ICusdec04AMessage
    {
        CusdecFtxAiStatementSegment AddAiStatement(string statementCode);
        CusdecGeiProcessingInstructionSegment AddProcessingInstruction(string processInstruction);
        CusdecDocDocumentSegment AddDocument();
        CusdecRffHeaderReferencesSegments RffReferences { get; }
        CusdecSelSealsSegment AddSeal(string sealId);
    }
}
