/*
 * Builds an email text from a recipient, a static attachment list and a message, then shows it in
 * an information message box and reports each step through the caller's LogMessage callback.
 * AddAttachment must run before SendMail for files to be listed, and exceptions raised inside
 * SendMail's try block are logged rather than thrown.
 */
namespace AntiPatternsCSharp
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal class BadEmailClass
    {
        /// <summary>
        /// Static, so added files stay in the list for every later SendMail call until the property
        /// is reassigned.
        /// </summary>
        public static List<string> Attachments { get; set; }

        public static void AddAttachment(string filePath, LogMessage logger)
        {
            if (Attachments == null)
                Attachments = new List<string>();

            Attachments.Add(filePath);
            logger(string.Format("The attachment {0} has been added to the email.", filePath));
        }

        public static void SendMail(string Subject, string message, string email, LogMessage logger)
        {

            // Each {0} marks a line break, filled with Environment.NewLine by string.Format just
            // before display.
            string emailMessage = @"To: " + email + "{0}";

            if (Attachments != null && Attachments.Count > 0)
            {
                emailMessage += @"{0}Attachments:{0}";
                foreach (string attach in Attachments)
                    emailMessage += attach + "{0}";
            }

            emailMessage += @"{0}" + message;

            try
            {
                // Just generating 25% fail rate since this is only a demo.
                Random r = new Random();
                if (r.Next(1, 5) == 1)
                    throw new Exception("An Error has occurred");

                MessageBox.Show(string.Format(emailMessage, Environment.NewLine), Subject, MessageBoxButtons.OK, MessageBoxIcon.Information);
                logger("Email was sent.");
            }
            catch (Exception e)
            {
                logger(e.Message);
            }
        }
    }
}
