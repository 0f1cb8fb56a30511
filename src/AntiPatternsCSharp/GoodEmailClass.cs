/*
 * Holds attachment paths added one by one and, on SendMail, combines them with a recipient and a
 * message into one text shown in a message box, logging each step through the caller's delegate.
 * The list persists across calls, so attachments must be added before sending.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AntiPatternsCSharp
{
    class GoodEmailClass {
        private List<string> _attachments;

        public GoodEmailClass() {
            this._attachments = new List<string>();
        }

        public void AddAttachment(string filePath, LogMessage logger) {
            this._attachments.Add(filePath);
            logger($"The attachment {filePath} has been added to the email.");
        }

        public void SendMail(string Subject, string message, string email, LogMessage logger) {
            // Each {0} becomes Environment.NewLine at the string.Format call below, so the text
            // shows as separate lines.
            var emailBody = "To: " + email + "{0}";
            if (this._attachments.Count > 0) {
                emailBody += "{0}Attachments:{0}";
                foreach(var attachment in this._attachments) {
                    emailBody += attachment + "{0}";
                }
            }
            emailBody += "{0}" + message;

            var random = new Random();
            if (random.Next(1, 5) == 1)
                throw new Exception("The email could not be send because no internet connection was found.");

            MessageBox.Show(string.Format(emailBody,Environment.NewLine),Subject,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            logger("Email was sent.");
        }
    }
}
