/*
 * Asks on the console whether to run the email-only class or the class that also sends SMS, then
 * runs the chosen one once with fixed sample values. Both paths pass PrintToConsole as the logger
 * and catch any exception to print its message, so a failed send still ends the run normally.
 */
using System;
using System.Windows.Forms;

namespace AntiPatternsCSharp
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            Console.WriteLine("Do you want to run the anti-pattern (a) of the solution (s)?");
            var input = Console.ReadLine();
            // Matching is exact and case-sensitive: "S" or " s" count as invalid, and a null from
            // end of input also fails both checks below.
            var solution = input == "s";

            if (input != "a" && input != "s")
            {
                Console.WriteLine("Invalid input. Please enter 'a' for anti-pattern or 's' for solution.");
                return;
            }

            if (solution)
            {
                Console.WriteLine(Environment.NewLine + "Running solution..." + Environment.NewLine);
                var goodEmailer = new GoodEmailClass();
                try
                {
                    goodEmailer.AddAttachment("JustADocument.txt", PrintToConsole);
                    goodEmailer.SendMail("Subject", "Body", "test@test.com", PrintToConsole);
                }
                catch (Exception exception)
                {
                    Console.WriteLine(exception.Message);
                }

                Console.WriteLine(Environment.NewLine + "Finished running the solution." + Environment.NewLine);
            }
            else
            {
                Console.WriteLine(Environment.NewLine + "Running anti-pattern..." + Environment.NewLine);
                var godClass = new GodClass();
                try
                {
                    godClass.AddAttachment("JustADocument.txt", PrintToConsole);
                    godClass.SendMail("Subject", "Body", "test@test.com", PrintToConsole);
                    // Shares the try block with SendMail, so when SendMail throws, this SMS step
                    // is skipped.
                    GodClass.SendSms("0612345678", "Body", PrintToConsole);
                }
                catch (Exception exception)
                {
                    Console.WriteLine(exception.Message);
                }

                Console.WriteLine(Environment.NewLine + "Finished running the anti-pattern." + Environment.NewLine);
            }
        }

        /// <summary>
        /// Its signature fits the logger parameter, so it is passed as a method group.
        /// </summary>
        private static void PrintToConsole(string message)
        {
            Console.WriteLine(message);
        }
    }
}
