/*
 * Reads a new password from the console twice with masked input and returns it only once both
 * entries are non-empty and identical. GetNewPassword repeats a cycle of GetPassword then
 * GetDuplicatePassword, and both hand their keystroke handling to PromptForPassword. When the pair
 * is rejected, it clears the screen, shows a boxed reason and asks for both entries again.
 */
using System;
using System.Text;

namespace CYRETIX.Archiving.Reset
{
    public class PasswordPrompter
    {
            /// <summary>
            /// Blocks until it succeeds. string.Equals compares ordinally and case-sensitively, so
            /// "Abc" followed by "abc" counts as a mismatch.
            /// </summary>
            public string GetNewPassword()
            {
                string password;
                while (true)
                {
                    password = GetPassword();
                    var passwordCheck = GetDuplicatePassword();
                    // The confirmation is always requested, even after an empty first entry. An
                    // empty first entry then gives "cannot be empty", while "abc" followed by
                    // "abd" gives "do not match".
                    if (password.Length > 0 && password.Equals(passwordCheck))
                    {
                        break;
                    }
                    Console.Clear();
                    Console.WriteLine();
                    Console.WriteLine();
                    Console.WriteLine("\t**************************************** ");
                    Console.WriteLine();
                    Console.WriteLine(password.Length > 0 ? "\tThe passwords do not match...." : "\tPassword cannot be empty....");
                    Console.WriteLine();
                    Console.WriteLine("\t**************************************** ");
                    Console.WriteLine();
                    Console.WriteLine();
                }
                return password;
            }

            private string GetPassword()
            {
                return PromptForPassword("\tPlease enter your new password: ");
            }

            private string GetDuplicatePassword()
            {
                Console.WriteLine();
                return PromptForPassword("\tPlease confirm the password: ");
            }

            private string PromptForPassword(string prompt)
            {
                Console.Write(prompt);

                StringBuilder sb = new StringBuilder();
                while (true)
                {
                    // Passing true stops the pressed key from being echoed, so only the asterisks
                    // written below are shown.
                    ConsoleKeyInfo cki = Console.ReadKey(true);
                    if (cki.Key == ConsoleKey.Enter)
                    {
                        break;
                    }

                    if (cki.Key == ConsoleKey.Backspace)
                    {
                        // Backspace on an empty buffer is ignored, which also keeps the cursor
                        // from moving back into the prompt text.
                        if (sb.Length > 0)
                        {
                            sb.Remove(sb.Length - 1, 1);

                            //move the cursor back one space for display purposes
                            Console.Write("\b \b");
                        }
                    }
                    else
                    {
                        // Every key other than Enter and Backspace adds its character to the
                        // password and shows one asterisk.
                        sb.Append(cki.KeyChar);
                        Console.Write("*");
                    }
                }

                return sb.ToString();
            }

    }
}
