/*
 * Console entry point that asks for a new admin password, then hashes and saves it through
 * PasswordSaver and reports the result. GetNewPassword returns only a confirmed, non-empty
 * password, so saving never starts with an empty one.
 */
using System;

namespace CYRETIX.Archiving.Reset
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            Console.Title = "CYRETIX Archiving Admin Password Reset";

            Console.WriteLine();
            Console.WriteLine();
            var passwordPrompter = new PasswordPrompter();
            var password = passwordPrompter.GetNewPassword();

            Console.Clear();
            Console.WriteLine();
            Console.WriteLine();
            Console.WriteLine("\t**************************************** ");
            Console.WriteLine();
            Console.WriteLine("\tUpdating password....");
            Console.WriteLine();
            Console.WriteLine("\t**************************************** ");

            // Only the save is guarded. Any exception is printed in full, including its stack
            // trace, instead of ending the program.
            try
            {
                var passwordSaver = new PasswordSaver();
                passwordSaver.SavePassword(password);

                Console.WriteLine();
                Console.WriteLine();
                Console.WriteLine("\tNew password has been saved successfully.");
                Console.WriteLine();
                Console.WriteLine("\tPress any key to exit.");
            }
            catch (Exception ex)
            {
                Console.WriteLine("An unexpected exception occurred. If this problem persists, please contact the CYRETIX Helpdesk.");
                Console.WriteLine();
                Console.WriteLine(ex);
            }

            // Keeps the window open after either the success or the failure message, until Enter
            // is pressed.
            Console.ReadLine();
        }
    }
}
