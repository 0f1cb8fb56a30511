/*
 * Collects attachment paths, composes an email text from them with a recipient and a message, and
 * shows it in a message box; a static method checks a phone number and shows an SMS the same way.
 * AddAttachment must come before SendMail, which reads the shared instance list, while SendSms and
 * the two flag properties need no instance.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AntiPatternsCSharp
{
    class GodClass {
        protected static bool _canSendEmail=true;
        protected static bool _canSendSms=true;

        /// <summary>
        /// Only grows; nothing here clears it, so each SendMail lists every path added since
        /// construction.
        /// </summary>
        private List<string> _attachments;

        public GodClass() {
            this._attachments = new List<string>();
        }

        public void AddAttachment(string filePath, LogMessage logger) {
            this._attachments.Add(filePath);
            logger($"The attachment {filePath} has been added to the email.");
        }

        public void SendMail(string Subject, string message, string email, LogMessage logger) {
            var emailBody = "To: " + email + "{0}";
            if (this._attachments.Count > 0) {
                emailBody += "{0}Attachments:{0}";
                foreach(var attachment in this._attachments) {
                    emailBody += attachment + "{0}";
                }
            }
            emailBody += "{0}" + message;

            var random = new Random();
            // Next(1, 5) yields 1 to 4, so about one call in four throws here, before any dialog
            // or log line.
            if (random.Next(1, 5) == 1)
                throw new Exception("The email could not be send because no internet connection was found.");

            MessageBox.Show(string.Format(emailBody,Environment.NewLine),Subject,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            logger("Email was sent.");
        }

        public static void SendSms(string phoneNumber, string message, LogMessage logger) {
            // Requires exactly ten digit characters: "0612345678" passes, while "061234567" or
            // "06-1234567" throws.
            if(!Regex.IsMatch(phoneNumber, @"^\d+$") || phoneNumber.Length != 10) {
                throw new Exception($"{phoneNumber} is not recognized as a valid telephone number.");
            }

            MessageBox.Show(message,phoneNumber,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            logger("SMS was sent.");
        }

        public static bool CanSendEmail { get { return _canSendEmail; } }
        public static bool CanSendSms { get { return _canSendSms; } }
    }
}
