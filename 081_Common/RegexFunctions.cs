/*
 * Instance wrapper whose three methods pass their arguments unchanged to the matching static
 * RegexLibrary methods, returning TestValid's result and adding no behaviour of its own.
 */
namespace CYRETIX.Sequoia.Common
{
    public class RegexFunctions
    {
        public bool TestValid(string regularExpression, string textToTest)
        {
            return RegexLibrary.TestValid(regularExpression, textToTest);
        }
        public void AssertValid(string regularExpression, string textToTest)
        {
            RegexLibrary.AssertValid(regularExpression, textToTest);
        }
        public void AssertValid(string regularExpression, string textToTest, string message)
        {
            RegexLibrary.AssertValid(regularExpression,textToTest,message);
        }
    }
}
