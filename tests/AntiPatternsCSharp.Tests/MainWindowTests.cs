/*
 * Drives the main window as a user would: each test selects a tab so its button can be clicked,
 * clicks it, and checks the message boxes that opened and the text appended to the log box. Click
 * reduces each action to those two results, AssertMail adds the check for sends that may succeed
 * or fail, and ShownReminder repeats a send until its mail shows. A fresh window is shown per test
 * and disposed after it, but BadEmailClass.Attachments is static and outlives it, so the tests
 * using it reset it first.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace AntiPatternsCSharp.Tests
{
    /// <summary>
    /// The main window, shown, with its buttons clicked on their tabs as a user clicks them.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        private const string Title = "Anti Patterns and the Solutions";
        private const string NoConnection = "The email could not be send because no internet connection was found.";
        private static readonly string NL = Environment.NewLine;
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own window with an
        /// empty log.
        /// </summary>
        private readonly frmAntiPatterns _form = new frmAntiPatterns();

        public MainWindowTests()
        {
            // Showing the window creates its controls; PerformClick raises Click only on a button
            // that can be selected, which needs it visible.
            _form.Show();
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        private static string Lines(params string[] lines)
        {
            return string.Join(NL, lines);
        }

        /// <summary>
        /// Clicks the button on its tab and returns the boxes it showed and what it added to the log.
        /// </summary>
        private (List<(string Caption, string Text)> Boxes, string Logged) Click(TabPage tab, Button button)
        {
            // Selecting the tab makes the button on it visible, without which PerformClick would
            // do nothing.
            _form.tabControl.SelectedTab = tab;
            var before = _form.txtLog.Text;
            var boxes = Windows.Closing(button.PerformClick);
            // The log is only appended to, so the old text must be its prefix and the remainder is
            // what this click added; old "-- A"+NL and new "-- A"+NL+"-- B"+NL give "-- B"+NL.
            Assert.StartsWith(before, _form.txtLog.Text);
            return (boxes, _form.txtLog.Text.Substring(before.Length));
        }

        /// <summary>
        /// Checks a send through GoodEmailClass or GodClass, for whichever random outcome came.
        /// </summary>
        private void AssertMail(TabPage tab, Button button, string logged, string subject, string mail)
        {
            var click = Click(tab, button);
            // A box captioned with the mail's subject means it was sent; otherwise the only box
            // must be the no-connection error titled like the window, and the log line after the
            // attachment lines says which.
            var sent = click.Boxes.Count > 0 && click.Boxes[0].Caption == subject;
            Assert.Equal(new[] { sent ? (subject, mail) : (Title, NoConnection) }, click.Boxes);
            Assert.Equal(logged + "-- " + (sent ? "Email was sent." : NoConnection) + NL, click.Logged);
        }

        [Fact]
        public void StartShowsTheMainWindow()
        {
            // Main takes no parameters, so Invoke gets null; the single window expected is the
            // main one, with null text because it is no message box.
            var windows = Windows.Closing(() => Assembly.Load("AntiPatternsForms").EntryPoint.Invoke(null, null));

            Assert.Equal(new[] { (Title, (string)null) }, windows);
        }

        [Fact]
        public void MagicPushbuttonSendsTheTestMail()
        {
            var click = Click(_form.tabAbstractions, _form.btnSendTestEmail);

            Assert.Equal(new[] { ("Test", Lines("To: customer@shop.example", "", "This is a test email!")) }, click.Boxes);
            Assert.Equal("-- Email was sent." + NL, click.Logged);
        }

        [Fact]
        public void CopyPasteSendsTheTestMailWithAttachment()
        {
            var click = Click(_form.tabAbstractions, _form.btnSendTestEmailWithAttachment);

            Assert.Equal(new[] { ("Test with Attachment", Lines("To: customer@shop.example", "",
                @"Attachment: C:\\Reports\TestAttachment.txt", "", "This is a test email with Attachment!")) }, click.Boxes);
            // This handler logs with "--" and no space, unlike the "-- " of the other senders, so
            // the expectation keeps that exact spacing.
            Assert.Equal(@"--The attachment C:\\Reports\TestAttachment.txt has been added to the email." + NL
                + "--Email was sent." + NL, click.Logged);
        }

        [Fact]
        public void AbstractionsSendBothMailsThroughTheirMethods()
        {
            var simple = Click(_form.tabAbstractions, _form.btnSendTestEmail2);
            var attached = Click(_form.tabAbstractions, _form.btnSendTestEmailWithAttachment2);

            Assert.Equal(new[] { ("Test", Lines("To: customer@shop.example", "", "This is a test email!")) }, simple.Boxes);
            Assert.Equal("-- Email was sent." + NL, simple.Logged);
            Assert.Equal(new[] { ("Test", Lines("To: customer@shop.example", "",
                @"Attachment: C:\\Reports\TestAttachment.txt", "", "This is a test email!")) }, attached.Boxes);
            Assert.Equal(@"-- The attachment C:\\Reports\TestAttachment.txt has been added to the email." + NL
                + "-- Email was sent." + NL, attached.Logged);
        }

        [Fact]
        public void BadEmailClassFailsOnAReminderFirstAndHidesSendFailures()
        {
            // Attachments is static and keeps what earlier tests added, so it is reset; with it
            // null, the reminder click must end in a null-reference message shown in a box titled
            // like the window and logged.
            BadEmailClass.Attachments = null;
            var reminder = Click(_form.tabObjectOrgy, _form.btnSendReminderBad);
            var invoice = Click(_form.tabObjectOrgy, _form.btnSendInvoiceBad);

            var error = Assert.Single(reminder.Boxes);
            Assert.Equal(Title, error.Caption);
            Assert.StartsWith("Object reference not set to an instance of an object", error.Text);
            Assert.Equal("-- " + error.Text + NL, reminder.Logged);
            // A failed invoice send shows no box and logs only a generic error line, so the box
            // count decides the expected log.
            var sent = invoice.Boxes.Count > 0;
            Assert.Equal(sent ? new[] { ("Invoice", Lines("To: customer@shop.example", "", "Attachments:", @"C:\\Reports\Invoice.rpt", "",
                "Dear Customer,", "Please, PAY UP!!!", "Regards,", "Your Supplier")) } : new (string, string)[0], invoice.Boxes);
            Assert.Equal(@"-- The attachment C:\\Reports\Invoice.rpt has been added to the email." + NL
                + "-- " + (sent ? "Email was sent." : "An Error has occurred") + NL, invoice.Logged);
        }

        [Fact]
        public void GoodEmailClassSendsFunnyJokesAndTheInvoice()
        {
            // Each attachment is logged in order before the send result, and the mail lists the
            // same three names.
            AssertMail(_form.tabObjectOrgy, _form.btnSendFunnyJokes,
                "-- The attachment funnypic1.jpg has been added to the email." + NL
                + "-- The attachment funnypic2.jpg has been added to the email." + NL
                + "-- The attachment funnyvid.mov has been added to the email." + NL,
                "Funny!", Lines("To: friend@mail.example", "", "Attachments:", "funnypic1.jpg", "funnypic2.jpg", "funnyvid.mov", "",
                "Some funny stuff!!!"));
            AssertMail(_form.tabObjectOrgy, _form.btnSendInvoiceGood,
                @"-- The attachment C:\\Reports\Invoice.rpt has been added to the email." + NL,
                "Invoice", Lines("To: customer@shop.example", "", "Attachments:", @"C:\\Reports\Invoice.rpt", "",
                "Dear Customer,", "Please, PAY UP!!!", "Regards,", "Your Supplier"));
        }

        [Fact]
        public void GodObjectSendsMailAndSms()
        {
            // No attachments here, so nothing is logged before the send result.
            AssertMail(_form.tabGodObject, _form.btnSendGodMail, "", "God Object",
                Lines("To: friend@mail.example", "", "The mail will arrive just like our mail in the GoodMailClass."));
            // An SMS box takes the phone number as caption and the message as text.
            var sms = Click(_form.tabGodObject, _form.btnSendGodSms);

            Assert.Equal(new[] { ("0600000000", "This is a text message!") }, sms.Boxes);
            Assert.Equal("-- SMS was sent." + NL, sms.Logged);
        }

        [Fact]
        public void MultipleClassesSendMailAndSmsAndRefuseAWrongNumber()
        {
            AssertMail(_form.tabGodObject, _form.SendMultipleClassesMail, "", "Final email",
                Lines("To: friend@mail.example", "", "This really is our final email!"));
            var sms = Click(_form.tabGodObject, _form.btnSendMultipleClassesSms);
            // This number contains a letter and is refused: the message shows in a box titled like
            // the window and is logged.
            var wrong = Click(_form.tabGodObject, _form.btnWrongNumber);

            Assert.Equal(new[] { ("0600000000", "This is a final text message!") }, sms.Boxes);
            Assert.Equal("-- SMS was sent." + NL, sms.Logged);
            Assert.Equal(new[] { (Title, "06000a0000 is not recognized as a valid telephone number.") }, wrong.Boxes);
            Assert.Equal("-- 06000a0000 is not recognized as a valid telephone number." + NL, wrong.Logged);
        }

        [Fact]
        public void ClearLogEmptiesTheLog()
        {
            Click(_form.tabAbstractions, _form.btnSendTestEmail);
            _form.btnClearLog.PerformClick();

            Assert.Equal("", _form.txtLog.Text);
        }

        [Fact]
        public void OnlyTheBadEmailClassCarriesAttachmentsIntoTheNextMail()
        {
            // A send fails at random, so each reminder is sent again until its mail is shown.
            BadEmailClass.Attachments = null;
            // The bad invoice leaves its attachment in the shared static list, which the next bad
            // reminder then carries.
            Click(_form.tabObjectOrgy, _form.btnSendInvoiceBad);
            var bad = ShownReminder(_form.btnSendReminderBad);
            Click(_form.tabObjectOrgy, _form.btnSendInvoiceGood);
            var good = ShownReminder(_form.btnSendReminderGood);

            // Contains rather than Equal, since only the invoice entry followed directly by the
            // reminder entry is asserted; the good class's reminder lists its own attachment
            // alone.
            Assert.Contains(@"C:\\Reports\Invoice.rpt" + NL + @"C:\\Reports\Reminder.rpt" + NL, bad);
            Assert.Equal(Lines("To: customer@shop.example", "", "Attachments:", @"C:\\Reports\Reminder.rpt", "",
                "Dear Customer,", "You still have not shown us the money!", "Regards,", "Your Supplier"), good);
        }

        private string ShownReminder(Button button)
        {
            // Up to 30 tries; a box captioned Reminder is the sent mail, while a failed send shows
            // no such box, and if no try shows it the test fails with an exception.
            for (var i = 0; i < 30; i++)
            {
                var click = Click(_form.tabObjectOrgy, button);
                if (click.Boxes.Count > 0 && click.Boxes[0].Caption == "Reminder")
                {
                    return click.Boxes[0].Text;
                }
            }
            throw new InvalidOperationException("No reminder was shown in 30 sends.");
        }
    }
}
