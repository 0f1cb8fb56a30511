/*
 * Shows the SMS text in a message box titled with the number and logs success; an invalid number
 * throws to the caller instead of being logged.
 */
namespace AntiPatternsCSharp
{
    using System;
    using System.Windows.Forms;
    using System.Text.RegularExpressions;

    internal class SmsClass
    {
        public static void SendSms(string phoneNumber, string message, LogMessage logger)
        {
            // Exactly ten digits, so 0123456789 passes but 012-345-6789 fails.
            if (Regex.IsMatch(phoneNumber, @"^\d+$") && phoneNumber.Length == 10)
            {
                MessageBox.Show(message, phoneNumber, MessageBoxButtons.OK, MessageBoxIcon.Information);
                logger("SMS was sent.");
            }
            else
                throw new Exception(phoneNumber + " is not recognized as a valid telephone number.");
        }
    }
}
