/*
 * Builds a window with three tabs of buttons whose handlers format mail or text messages and
 * either show them in a message box or pass them to BadEmailClass, GoodEmailClass, GodClass or
 * SmsClass, plus a read-only log box. Every send button's handler wraps its work in try/catch, so
 * an exception becomes an error dialog and a log line instead of escaping the handler. The helpers
 * pass LogMessage as a callback into those classes, so they can write to the same txtLog the form
 * uses. Permission checks on GodClass or UserSettings run before a send. When a check fails, the
 * send is replaced by an error dialog and a "denied" log entry rather than an exception.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AntiPatternsCSharp
{
    public class frmAntiPatterns : Form
    {
        internal Label lblErrorHiding;
        internal TabControl tabControl;
        internal TabPage tabAbstractions;
        internal GroupBox gbxAbstractions;
        internal Button btnSendTestEmailWithAttachment2;
        internal Button btnSendTestEmail2;
        internal GroupBox gbxCopyPaste;
        internal Button btnSendTestEmailWithAttachment;
        internal GroupBox gbxMagicPushButton;
        internal Button btnSendTestEmail;
        internal TabPage tabObjectOrgy;
        internal GroupBox gbxSendEmailGood;
        internal Button btnSendFunnyJokes;
        internal Button btnSendReminderGood;
        internal Button btnSendInvoiceGood;
        internal GroupBox gbxSendEmailBad;
        internal Button btnSendInvoiceBad;
        internal Button btnSendReminderBad;
        internal TabPage tabGodObject;
        internal GroupBox gbxMultipleClasses;
        internal Button btnSendMultipleClassesSms;
        internal Button SendMultipleClassesMail;
        internal GroupBox gbxGodObject;
        internal Button btnSendGodSms;
        internal Button btnSendGodMail;
        /// <summary>
        /// The shared log. It is multiline and read-only, so only code adds to it: through
        /// LogMessage, or by direct concatenation in the first two handlers.
        /// </summary>
        internal TextBox txtLog;
        internal Button btnClearLog;
        internal Label lblLog;
        /// <summary>
        /// Declared last but placed inside gbxMultipleClasses, below the Send SMS button at y=161.
        /// </summary>
        internal Button btnWrongNumber;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only for an explicit Dispose call, not finalization. The null
            // check matters because components starts as null and InitializeComponent does not
            // assign it.
            if ((disposing && (components != null)))
            {
                components.Dispose();
            }
            // This must run on both paths so the Form base releases its handle and disposes its
            // child controls.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblErrorHiding = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabAbstractions = new System.Windows.Forms.TabPage();
            this.gbxAbstractions = new System.Windows.Forms.GroupBox();
            this.btnSendTestEmailWithAttachment2 = new System.Windows.Forms.Button();
            this.btnSendTestEmail2 = new System.Windows.Forms.Button();
            this.gbxCopyPaste = new System.Windows.Forms.GroupBox();
            this.btnSendTestEmailWithAttachment = new System.Windows.Forms.Button();
            this.gbxMagicPushButton = new System.Windows.Forms.GroupBox();
            this.btnSendTestEmail = new System.Windows.Forms.Button();
            this.tabObjectOrgy = new System.Windows.Forms.TabPage();
            this.gbxSendEmailGood = new System.Windows.Forms.GroupBox();
            this.btnSendFunnyJokes = new System.Windows.Forms.Button();
            this.btnSendReminderGood = new System.Windows.Forms.Button();
            this.btnSendInvoiceGood = new System.Windows.Forms.Button();
            this.gbxSendEmailBad = new System.Windows.Forms.GroupBox();
            this.btnSendInvoiceBad = new System.Windows.Forms.Button();
            this.btnSendReminderBad = new System.Windows.Forms.Button();
            this.tabGodObject = new System.Windows.Forms.TabPage();
            this.gbxMultipleClasses = new System.Windows.Forms.GroupBox();
            this.btnSendMultipleClassesSms = new System.Windows.Forms.Button();
            this.SendMultipleClassesMail = new System.Windows.Forms.Button();
            this.gbxGodObject = new System.Windows.Forms.GroupBox();
            this.btnSendGodSms = new System.Windows.Forms.Button();
            this.btnSendGodMail = new System.Windows.Forms.Button();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.btnClearLog = new System.Windows.Forms.Button();
            this.lblLog = new System.Windows.Forms.Label();
            this.btnWrongNumber = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabAbstractions.SuspendLayout();
            this.gbxAbstractions.SuspendLayout();
            this.gbxCopyPaste.SuspendLayout();
            this.gbxMagicPushButton.SuspendLayout();
            this.tabObjectOrgy.SuspendLayout();
            this.gbxSendEmailGood.SuspendLayout();
            this.gbxSendEmailBad.SuspendLayout();
            this.tabGodObject.SuspendLayout();
            this.gbxMultipleClasses.SuspendLayout();
            this.gbxGodObject.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblErrorHiding
            // 
            this.lblErrorHiding.Location = new System.Drawing.Point(371, 12);
            this.lblErrorHiding.Name = "lblErrorHiding";
            this.lblErrorHiding.Size = new System.Drawing.Size(263, 38);
            this.lblErrorHiding.TabIndex = 10;
            this.lblErrorHiding.Text = "The \'Bad Email Class\' produces some neat Exceptions you will never know about if " +
                "it was not for this log!";
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tabControl.Controls.Add(this.tabAbstractions);
            this.tabControl.Controls.Add(this.tabObjectOrgy);
            this.tabControl.Controls.Add(this.tabGodObject);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(225, 412);
            this.tabControl.TabIndex = 8;
            // 
            // tabAbstractions
            // 
            this.tabAbstractions.Controls.Add(this.gbxAbstractions);
            this.tabAbstractions.Controls.Add(this.gbxCopyPaste);
            this.tabAbstractions.Controls.Add(this.gbxMagicPushButton);
            this.tabAbstractions.Location = new System.Drawing.Point(4, 22);
            this.tabAbstractions.Name = "tabAbstractions";
            this.tabAbstractions.Padding = new System.Windows.Forms.Padding(3);
            this.tabAbstractions.Size = new System.Drawing.Size(217, 386);
            this.tabAbstractions.TabIndex = 1;
            this.tabAbstractions.Text = "Abstractions";
            this.tabAbstractions.UseVisualStyleBackColor = true;
            // 
            // gbxAbstractions
            // 
            this.gbxAbstractions.Controls.Add(this.btnSendTestEmailWithAttachment2);
            this.gbxAbstractions.Controls.Add(this.btnSendTestEmail2);
            this.gbxAbstractions.Location = new System.Drawing.Point(6, 183);
            this.gbxAbstractions.Name = "gbxAbstractions";
            this.gbxAbstractions.Size = new System.Drawing.Size(205, 200);
            this.gbxAbstractions.TabIndex = 4;
            this.gbxAbstractions.TabStop = false;
            this.gbxAbstractions.Text = "Abstractions";
            // 
            // btnSendTestEmailWithAttachment2
            // 
            this.btnSendTestEmailWithAttachment2.Location = new System.Drawing.Point(6, 58);
            this.btnSendTestEmailWithAttachment2.Name = "btnSendTestEmailWithAttachment2";
            this.btnSendTestEmailWithAttachment2.Size = new System.Drawing.Size(193, 33);
            this.btnSendTestEmailWithAttachment2.TabIndex = 1;
            this.btnSendTestEmailWithAttachment2.Text = "Send Test Email with Attachment";
            this.btnSendTestEmailWithAttachment2.UseVisualStyleBackColor = true;
            this.btnSendTestEmailWithAttachment2.Click += new System.EventHandler(this.btnSendTestEmailWithAttachment2_Click);
            // 
            // btnSendTestEmail2
            // 
            this.btnSendTestEmail2.Location = new System.Drawing.Point(6, 19);
            this.btnSendTestEmail2.Name = "btnSendTestEmail2";
            this.btnSendTestEmail2.Size = new System.Drawing.Size(193, 33);
            this.btnSendTestEmail2.TabIndex = 0;
            this.btnSendTestEmail2.Text = "Send Test Email";
            this.btnSendTestEmail2.UseVisualStyleBackColor = true;
            this.btnSendTestEmail2.Click += new System.EventHandler(this.btnSendTestEmail2_Click);
            // 
            // gbxCopyPaste
            // 
            this.gbxCopyPaste.Controls.Add(this.btnSendTestEmailWithAttachment);
            this.gbxCopyPaste.Location = new System.Drawing.Point(6, 93);
            this.gbxCopyPaste.Name = "gbxCopyPaste";
            this.gbxCopyPaste.Size = new System.Drawing.Size(205, 84);
            this.gbxCopyPaste.TabIndex = 3;
            this.gbxCopyPaste.TabStop = false;
            this.gbxCopyPaste.Text = "Copy / Paste";
            // 
            // btnSendTestEmailWithAttachment
            // 
            this.btnSendTestEmailWithAttachment.Location = new System.Drawing.Point(6, 19);
            this.btnSendTestEmailWithAttachment.Name = "btnSendTestEmailWithAttachment";
            this.btnSendTestEmailWithAttachment.Size = new System.Drawing.Size(193, 33);
            this.btnSendTestEmailWithAttachment.TabIndex = 1;
            this.btnSendTestEmailWithAttachment.Text = "Send Test Email with Attachment";
            this.btnSendTestEmailWithAttachment.UseVisualStyleBackColor = true;
            this.btnSendTestEmailWithAttachment.Click += new System.EventHandler(this.btnSendTestEmailWithAttachment_Click);
            // 
            // gbxMagicPushButton
            // 
            this.gbxMagicPushButton.Controls.Add(this.btnSendTestEmail);
            this.gbxMagicPushButton.Location = new System.Drawing.Point(6, 6);
            this.gbxMagicPushButton.Name = "gbxMagicPushButton";
            this.gbxMagicPushButton.Size = new System.Drawing.Size(205, 81);
            this.gbxMagicPushButton.TabIndex = 2;
            this.gbxMagicPushButton.TabStop = false;
            this.gbxMagicPushButton.Text = "Magic Pushbutton";
            // 
            // btnSendTestEmail
            // 
            this.btnSendTestEmail.Location = new System.Drawing.Point(6, 19);
            this.btnSendTestEmail.Name = "btnSendTestEmail";
            this.btnSendTestEmail.Size = new System.Drawing.Size(193, 33);
            this.btnSendTestEmail.TabIndex = 0;
            this.btnSendTestEmail.Text = "Send Test Email";
            this.btnSendTestEmail.UseVisualStyleBackColor = true;
            this.btnSendTestEmail.Click += new System.EventHandler(this.btnSendTestEmail_Click);
            // 
            // tabObjectOrgy
            // 
            this.tabObjectOrgy.Controls.Add(this.gbxSendEmailGood);
            this.tabObjectOrgy.Controls.Add(this.gbxSendEmailBad);
            this.tabObjectOrgy.Location = new System.Drawing.Point(4, 22);
            this.tabObjectOrgy.Name = "tabObjectOrgy";
            this.tabObjectOrgy.Padding = new System.Windows.Forms.Padding(3);
            this.tabObjectOrgy.Size = new System.Drawing.Size(217, 386);
            this.tabObjectOrgy.TabIndex = 0;
            this.tabObjectOrgy.Text = "Object Orgy";
            this.tabObjectOrgy.UseVisualStyleBackColor = true;
            // 
            // gbxSendEmailGood
            // 
            this.gbxSendEmailGood.Controls.Add(this.btnSendFunnyJokes);
            this.gbxSendEmailGood.Controls.Add(this.btnSendReminderGood);
            this.gbxSendEmailGood.Controls.Add(this.btnSendInvoiceGood);
            this.gbxSendEmailGood.Location = new System.Drawing.Point(6, 183);
            this.gbxSendEmailGood.Name = "gbxSendEmailGood";
            this.gbxSendEmailGood.Size = new System.Drawing.Size(205, 200);
            this.gbxSendEmailGood.TabIndex = 6;
            this.gbxSendEmailGood.TabStop = false;
            this.gbxSendEmailGood.Text = "Good Email Class";
            // 
            // btnSendFunnyJokes
            // 
            this.btnSendFunnyJokes.Location = new System.Drawing.Point(6, 97);
            this.btnSendFunnyJokes.Name = "btnSendFunnyJokes";
            this.btnSendFunnyJokes.Size = new System.Drawing.Size(193, 33);
            this.btnSendFunnyJokes.TabIndex = 4;
            this.btnSendFunnyJokes.Text = "Send Funny Jokes!";
            this.btnSendFunnyJokes.UseVisualStyleBackColor = true;
            this.btnSendFunnyJokes.Click += new System.EventHandler(this.btnSendFunnyJokes_Click);
            // 
            // btnSendReminderGood
            // 
            this.btnSendReminderGood.Location = new System.Drawing.Point(6, 58);
            this.btnSendReminderGood.Name = "btnSendReminderGood";
            this.btnSendReminderGood.Size = new System.Drawing.Size(193, 33);
            this.btnSendReminderGood.TabIndex = 3;
            this.btnSendReminderGood.Text = "Send Reminder";
            this.btnSendReminderGood.UseVisualStyleBackColor = true;
            this.btnSendReminderGood.Click += new System.EventHandler(this.btnSendReminderGood_Click);
            // 
            // btnSendInvoiceGood
            // 
            this.btnSendInvoiceGood.Location = new System.Drawing.Point(6, 19);
            this.btnSendInvoiceGood.Name = "btnSendInvoiceGood";
            this.btnSendInvoiceGood.Size = new System.Drawing.Size(193, 33);
            this.btnSendInvoiceGood.TabIndex = 2;
            this.btnSendInvoiceGood.Text = "Send Invoice";
            this.btnSendInvoiceGood.UseVisualStyleBackColor = true;
            this.btnSendInvoiceGood.Click += new System.EventHandler(this.btnSendInvoiceGood_Click);
            // 
            // gbxSendEmailBad
            // 
            this.gbxSendEmailBad.Controls.Add(this.btnSendInvoiceBad);
            this.gbxSendEmailBad.Controls.Add(this.btnSendReminderBad);
            this.gbxSendEmailBad.Location = new System.Drawing.Point(6, 6);
            this.gbxSendEmailBad.Name = "gbxSendEmailBad";
            this.gbxSendEmailBad.Size = new System.Drawing.Size(205, 171);
            this.gbxSendEmailBad.TabIndex = 5;
            this.gbxSendEmailBad.TabStop = false;
            this.gbxSendEmailBad.Text = "Bad Email Class";
            // 
            // btnSendInvoiceBad
            // 
            this.btnSendInvoiceBad.Location = new System.Drawing.Point(6, 19);
            this.btnSendInvoiceBad.Name = "btnSendInvoiceBad";
            this.btnSendInvoiceBad.Size = new System.Drawing.Size(193, 33);
            this.btnSendInvoiceBad.TabIndex = 1;
            this.btnSendInvoiceBad.Text = "Send Invoice";
            this.btnSendInvoiceBad.UseVisualStyleBackColor = true;
            this.btnSendInvoiceBad.Click += new System.EventHandler(this.btnSendInvoiceBad_Click);
            // 
            // btnSendReminderBad
            // 
            this.btnSendReminderBad.Location = new System.Drawing.Point(6, 58);
            this.btnSendReminderBad.Name = "btnSendReminderBad";
            this.btnSendReminderBad.Size = new System.Drawing.Size(193, 33);
            this.btnSendReminderBad.TabIndex = 2;
            this.btnSendReminderBad.Text = "Send Reminder";
            this.btnSendReminderBad.UseVisualStyleBackColor = true;
            this.btnSendReminderBad.Click += new System.EventHandler(this.btnSendReminderBad_Click);
            // 
            // tabGodObject
            // 
            this.tabGodObject.Controls.Add(this.gbxMultipleClasses);
            this.tabGodObject.Controls.Add(this.gbxGodObject);
            this.tabGodObject.Location = new System.Drawing.Point(4, 22);
            this.tabGodObject.Name = "tabGodObject";
            this.tabGodObject.Padding = new System.Windows.Forms.Padding(3);
            this.tabGodObject.Size = new System.Drawing.Size(217, 386);
            this.tabGodObject.TabIndex = 2;
            this.tabGodObject.Text = "God Object";
            this.tabGodObject.UseVisualStyleBackColor = true;
            // 
            // gbxMultipleClasses
            // 
            this.gbxMultipleClasses.Controls.Add(this.btnWrongNumber);
            this.gbxMultipleClasses.Controls.Add(this.btnSendMultipleClassesSms);
            this.gbxMultipleClasses.Controls.Add(this.SendMultipleClassesMail);
            this.gbxMultipleClasses.Location = new System.Drawing.Point(6, 183);
            this.gbxMultipleClasses.Name = "gbxMultipleClasses";
            this.gbxMultipleClasses.Size = new System.Drawing.Size(205, 200);
            this.gbxMultipleClasses.TabIndex = 1;
            this.gbxMultipleClasses.TabStop = false;
            this.gbxMultipleClasses.Text = "Multiple Classes";
            // 
            // btnSendMultipleClassesSms
            // 
            this.btnSendMultipleClassesSms.Location = new System.Drawing.Point(6, 58);
            this.btnSendMultipleClassesSms.Name = "btnSendMultipleClassesSms";
            this.btnSendMultipleClassesSms.Size = new System.Drawing.Size(193, 33);
            this.btnSendMultipleClassesSms.TabIndex = 4;
            this.btnSendMultipleClassesSms.Text = "Send SMS";
            this.btnSendMultipleClassesSms.UseVisualStyleBackColor = true;
            this.btnSendMultipleClassesSms.Click += new System.EventHandler(this.btnSendMultipleClassesSms_Click);
            // 
            // SendMultipleClassesMail
            // 
            this.SendMultipleClassesMail.Location = new System.Drawing.Point(6, 19);
            this.SendMultipleClassesMail.Name = "SendMultipleClassesMail";
            this.SendMultipleClassesMail.Size = new System.Drawing.Size(193, 33);
            this.SendMultipleClassesMail.TabIndex = 3;
            this.SendMultipleClassesMail.Text = "Send Mail";
            this.SendMultipleClassesMail.UseVisualStyleBackColor = true;
            this.SendMultipleClassesMail.Click += new System.EventHandler(this.SendMultipleClassesMail_Click);
            // 
            // gbxGodObject
            // 
            this.gbxGodObject.Controls.Add(this.btnSendGodSms);
            this.gbxGodObject.Controls.Add(this.btnSendGodMail);
            this.gbxGodObject.Location = new System.Drawing.Point(6, 6);
            this.gbxGodObject.Name = "gbxGodObject";
            this.gbxGodObject.Size = new System.Drawing.Size(205, 171);
            this.gbxGodObject.TabIndex = 0;
            this.gbxGodObject.TabStop = false;
            this.gbxGodObject.Text = "God Object";
            // 
            // btnSendGodSms
            // 
            this.btnSendGodSms.Location = new System.Drawing.Point(6, 58);
            this.btnSendGodSms.Name = "btnSendGodSms";
            this.btnSendGodSms.Size = new System.Drawing.Size(193, 33);
            this.btnSendGodSms.TabIndex = 3;
            this.btnSendGodSms.Text = "Send SMS";
            this.btnSendGodSms.UseVisualStyleBackColor = true;
            this.btnSendGodSms.Click += new System.EventHandler(this.btnSendGodSms_Click);
            // 
            // btnSendGodMail
            // 
            this.btnSendGodMail.Location = new System.Drawing.Point(6, 19);
            this.btnSendGodMail.Name = "btnSendGodMail";
            this.btnSendGodMail.Size = new System.Drawing.Size(193, 33);
            this.btnSendGodMail.TabIndex = 2;
            this.btnSendGodMail.Text = "Send Mail";
            this.btnSendGodMail.UseVisualStyleBackColor = true;
            this.btnSendGodMail.Click += new System.EventHandler(this.btnSendGodMail_Click);
            // 
            // txtLog
            // 
            this.txtLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLog.Location = new System.Drawing.Point(371, 78);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLog.Size = new System.Drawing.Size(263, 346);
            this.txtLog.TabIndex = 6;
            // 
            // btnClearLog
            // 
            this.btnClearLog.Location = new System.Drawing.Point(243, 391);
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new System.Drawing.Size(122, 33);
            this.btnClearLog.TabIndex = 9;
            this.btnClearLog.Text = "Clear Log";
            this.btnClearLog.UseVisualStyleBackColor = true;
            this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
            // 
            // lblLog
            // 
            this.lblLog.AutoSize = true;
            this.lblLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLog.Location = new System.Drawing.Point(371, 59);
            this.lblLog.Name = "lblLog";
            this.lblLog.Size = new System.Drawing.Size(34, 16);
            this.lblLog.TabIndex = 7;
            this.lblLog.Text = "Log:";
            // 
            // btnWrongNumber
            // 
            this.btnWrongNumber.Location = new System.Drawing.Point(6, 161);
            this.btnWrongNumber.Name = "btnWrongNumber";
            this.btnWrongNumber.Size = new System.Drawing.Size(193, 33);
            this.btnWrongNumber.TabIndex = 5;
            this.btnWrongNumber.Text = "Send SMS to Wrong Number";
            this.btnWrongNumber.UseVisualStyleBackColor = true;
            this.btnWrongNumber.Click += new System.EventHandler(this.btnWrongNumber_Click);
            // 
            // frmAntiPatterns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(646, 436);
            this.Controls.Add(this.lblErrorHiding);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.btnClearLog);
            this.Controls.Add(this.lblLog);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmAntiPatterns";
            this.Text = "Anti Patterns and the Solutions";
            this.tabControl.ResumeLayout(false);
            this.tabAbstractions.ResumeLayout(false);
            this.gbxAbstractions.ResumeLayout(false);
            this.gbxCopyPaste.ResumeLayout(false);
            this.gbxMagicPushButton.ResumeLayout(false);
            this.tabObjectOrgy.ResumeLayout(false);
            this.gbxSendEmailGood.ResumeLayout(false);
            this.gbxSendEmailBad.ResumeLayout(false);
            this.tabGodObject.ResumeLayout(false);
            this.gbxMultipleClasses.ResumeLayout(false);
            this.gbxGodObject.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// Container for non-visual designer components; it starts null and is only read by
        /// Dispose.
        /// </summary>
        private IContainer components = null;

        public frmAntiPatterns()
        {
            // Must run before the form is shown, because every handler dereferences the control
            // fields created here. Without it, txtLog is null and LogMessage throws
            // NullReferenceException.
            this.InitializeComponent();
        }

        #region Magic Pushbutton

        /// <summary>
        /// Magic Pushbutton
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSendTestEmail_Click(object sender, System.EventArgs e)
        {
            // Formats and shows the mail inline rather than through a helper, and writes log lines
            // directly with a "-- " prefix.
            try
            {
                // send test email
                string message = "To: customer@shop.example{0}{0}This is a test email!";
                MessageBox.Show(string.Format(message, Environment.NewLine), "Test", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtLog.Text += "-- Email was sent." + Environment.NewLine;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtLog.Text += "-- " + ex.Message + Environment.NewLine;
            }
        }

        #endregion


        #region Copy/Paste

        /// <summary>
        /// Copy/Paste
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSendTestEmailWithAttachment_Click(object sender, System.EventArgs e)
        {
            try
            {
                string message = "To: customer@shop.example{0}{0}Attachment: ";
                // The verbatim string keeps both backslashes as written, and the path is shown and
                // logged exactly as it appears here.
                string attachmentFile = @"C:\\Reports\TestAttachment.txt";
                // The path is spliced into the text before string.Format runs, so it becomes part
                // of the format string. A path containing '{' or '}' would make Format throw
                // FormatException, which the catch below reports.
                message = message + attachmentFile;
                // Direct log writes in this handler use "--" with no trailing space, so they read
                // differently from LogMessage entries.
                txtLog.Text += string.Format("--The attachment {0} has been added to the email.{1}", attachmentFile, Environment.NewLine);
                message = message + "{0}{0}This is a test email with Attachment!";
                MessageBox.Show(string.Format(message, Environment.NewLine), "Test with Attachment", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Reached only if the dialog was shown without an exception, so a formatting
                // failure leaves the attachment line logged but no "sent" line.
                txtLog.Text += "--Email was sent." + Environment.NewLine;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtLog.Text += "--" + ex.Message + Environment.NewLine;
            }
        }


        private void btnSendTestEmail2_Click(object sender, System.EventArgs e)
        {
            try
            {
                // All formatting and logging happen in SendSimpleMail; this handler only supplies
                // values and turns exceptions into a dialog plus a log entry.
                SendSimpleMail("Test", "This is a test email!", "customer@shop.example");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogMessage(ex.Message);
            }
        }

        private void btnSendTestEmailWithAttachment2_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Same flow as the simple mail, through the attachment helper, with the same path
                // literal as the copy/paste handler.
                SendMailWithAttachment("Test", "This is a test email!", "customer@shop.example", @"C:\\Reports\TestAttachment.txt");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogMessage(ex.Message);
            }
        }

        /// <summary>
        /// Send test mail
        /// </summary>
        /// <param name="subject">Subject of mail</param>
        /// <param name="message">Body text</param>
        /// <param name="email">Email address</param>
        private void SendSimpleMail(string subject, string message, string email)
        {
            string msg = "To: {1}{0}{0}{2}";
            MessageBox.Show(string.Format(msg, Environment.NewLine, email, message), subject, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            LogMessage("Email was sent.");
        }

        /// <summary>
        /// Send test mail
        /// </summary>
        /// <param name="subject">Subject of mail</param>
        /// <param name="message">Body text</param>
        /// <param name="email">Email address</param>
        /// <param name="attachment">Attachment path</param>
        private void SendMailWithAttachment(string subject, string message, string email, string attachment)
        {
            string msg = "To: {1}{0}{0}Attachment: ";
            // As in the copy/paste handler, the attachment is joined into the format string, so
            // braces in the path would break the string.Format call below.
            msg = msg + attachment;
            // Logged before the dialog, so if formatting throws, the attachment line stays in the
            // log and "Email was sent." does not.
            LogMessage(string.Format("The attachment {0} has been added to the email.", attachment));
            msg = msg + "{0}{0}{2}";
            MessageBox.Show(string.Format(msg, Environment.NewLine, email, message), subject, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            LogMessage("Email was sent.");
        }

        #endregion

        #region Object Orgy

        #region Bad Email

        /// <summary>
        /// Sends the Invoice via the Bad Email Class
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSendInvoiceBad_Click(object sender, EventArgs e)
        {
            try
            {
                // The placeholders are filled with NewLine at the call site, so SendMail receives
                // finished text.
                string body = "Dear Customer,{0}Please, PAY UP!!!{0}Regards,{0}Your Supplier";
                //BadEmailClass object is a STATIC
                BadEmailClass.AddAttachment(@"C:\\Reports\Invoice.rpt", LogMessage);
                // The BadEmailClass members are reached through the type name, so any state they
                // keep is static and shared across all clicks rather than tied to one mail.
                BadEmailClass.SendMail("Invoice", string.Format(body, Environment.NewLine), "customer@shop.example", LogMessage);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogMessage(ex.Message);
            }
        }

        /// <summary>
        /// Sends the "Reminder" via the Bad Email Class
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSendReminderBad_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike the invoice handler, the next line adds the attachment straight to the
                // static Attachments collection with no log callback. It goes into one collection
                // shared by every caller of BadEmailClass.
                string body = "Dear Customer,{0}You still have not shown us the money!{0}Regards,{0}Your Supplier";
                //BadEmailClass object is a STATIC
                BadEmailClass.Attachments.Add(@"C:\\Reports\Reminder.rpt");
                BadEmailClass.SendMail("Reminder", string.Format(body, Environment.NewLine), "customer@shop.example", LogMessage);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogMessage(ex.Message);
            }
        }

        #endregion

        #region Good Email

        /// <summary>
        /// Sends the Invoice using the SendMail procedure.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnSendInvoiceGood_Click(object sender, EventArgs e)
        {
            try
            {
                // The line breaks are built by concatenation here, so this body contains no format
                // placeholders.
                string body = "Dear Customer," + Environment.NewLine + "Please, PAY UP!!!" + Environment.NewLine + "Regards," + Environment.NewLine + "Your Supplier";
                SendMail("Invoice", body, "customer@shop.example", @"C:\\Reports\Invoice.rpt");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogMessage(ex.Message);
            }
        }

        /// <summary>
        /// Sends the reminder using the SendMail procedure.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnSendReminderGood_Click(object sender, EventArgs e)
        {
            try
            {
                string body = "Dear Customer,{0}You still have not shown us the money!{0}Regards,{0}Your Supplier";
                // The single path binds to the params overload as a one-element attachments array.
                SendMail("Reminder", body, "customer@shop.example", @"C:\\Reports\Reminder.rpt");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogMessage(ex.Message);
            }
        }

        private void btnSendFunnyJokes_Click(object sender, EventArgs e)
        {
            try
            {
                // The three file names become a three-element attachments array, and each element
                // gets its own AddAttachment call in SendMail.
                SendMail("Funny!", "Some funny stuff!!!", "friend@mail.example", "funnypic1.jpg", "funnypic2.jpg", "funnyvid.mov");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogMessage(ex.Message);
            }
        }

        /// <summary>
        /// Sends the email by using the GoodEmailClass
        /// </summary>
        /// <param name="subject"></param>
        /// <param name="message"></param>
        /// <param name="emailAddress"></param>
        private void SendMail(string subject, string message, string emailAddress)
        {
            // Passing null to a params string[] parameter hands the callee a null array, not an
            // array holding null. That is why the overload below checks attachments for null
            // before looping.
            SendMail(subject, message, emailAddress, null);
        }

        /// <summary>
        /// Sends the email by using the GoodEmailClass
        /// </summary>
        /// <param name="subject"></param>
        /// <param name="message"></param>
        /// <param name="emailAddress"></param>
        /// <param name="attachments"></param>
        private void SendMail(string subject, string message, string emailAddress, params string[] attachments)
        {
            //each time you need an instance
            GoodEmailClass emailClass = new GoodEmailClass();
            // Guards the null array from the three-argument overload. Without it, foreach would
            // throw NullReferenceException.
            if (attachments != null)
            {
                foreach (string attachmentPath in attachments)
                {
                    // Attachments go onto the GoodEmailClass instance created for this call, so
                    // nothing added here carries over to a later click.
                    emailClass.AddAttachment(attachmentPath, LogMessage);
                }
            }
            // Runs only after every attachment is added. An exception from AddAttachment skips the
            // send and propagates to the calling handler's catch.
            emailClass.SendMail(subject, message, emailAddress, LogMessage);
        }

        #endregion

        #endregion

        #region God Object

        #region God Object

        /// <summary>
        /// Sends the mail using only one class.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnSendGodMail_Click(object sender, EventArgs e)
        {
            try
            {
                // No attachments are passed, so this goes through the overload that forwards a
                // null array.
                SendGodMail("God Object", "The mail will arrive just like our mail in the GoodMailClass.", "friend@mail.example");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogMessage(ex.Message);
            }
        }

        /// <summary>
        /// Sends a text message using only one class.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnSendGodSms_Click(object sender, EventArgs e)
        {
            try
            {
                // The number is passed through unchanged, and the permission check inside
                // SendGodSms decides whether the send happens.
                SendGodSms("0600000000", "This is a text message!");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogMessage(ex.Message);
            }
        }

        /// <summary>
        /// Sends the mail with attachment.
        /// </summary>
        /// <param name="subject">The subject.</param>
        /// <param name="message">The message.</param>
        /// <param name="emailAddress">The email address.</param>
        private void SendGodMail(string subject, string message, string emailAddress)
        {
            // Forwards a null attachments array, handled by the null check in the overload below.
            SendGodMail(subject, message, emailAddress, null);
        }


        /// <summary>
        /// Sends the mail with attachment.
        /// </summary>
        /// <param name="subject">The subject.</param>
        /// <param name="message">The message.</param>
        /// <param name="emailAddress">The email address.</param>
        /// <param name="attachments">The attachments.</param>
        private void SendGodMail(string subject, string message, string emailAddress, params string[] attachments)
        {
            // The instance is created before the permission check, so it exists even when email is
            // denied. CanSendEmail is read from the type, not from this instance.
            GodClass emailClass = new GodClass();

            if (GodClass.CanSendEmail)
            {
                // Same null-array guard as in SendMail; the three-argument overload always reaches
                // this with null.
                if (attachments != null)
                {
                    foreach (string attachmentPath in attachments)
                    {
                        emailClass.AddAttachment(attachmentPath, LogMessage);
                    }
                }
                emailClass.SendMail(subject, message, emailAddress, LogMessage);
            }
            else
            {
                // Denial does not throw. This method shows its own dialog and logs, so the
                // caller's catch is not involved.
                MessageBox.Show("You are not allowed to send an email.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogMessage("Email was denied.");
            }
        }

        /// <summary>
        /// Send text message using the GodClass
        /// </summary>
        /// <param name="phoneNumber">The phone number.</param>
        /// <param name="message">The message.</param>
        private void SendGodSms(string phoneNumber, string message)
        {
            if (GodClass.CanSendSms)
            {
                // SendSms is called on the type, so no GodClass instance is needed for the text
                // path.
                GodClass.SendSms(phoneNumber, message, LogMessage);
            }
            else
            {
                // As with mail, denial is reported here directly rather than as an exception.
                MessageBox.Show("You are not allowed to send an sms.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogMessage("SMS was denied.");
            }
        }

        #endregion

        #region MultipleClasses

        /// <summary>
        /// Sends the mail using multiple classes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void SendMultipleClassesMail_Click(object sender, EventArgs e)
        {
            try
            {
                // Goes through SendAuthorizedMail, which consults UserSettings before sending with
                // GoodEmailClass.
                SendAuthorizedMail("Final email", "This really is our final email!", "friend@mail.example");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogMessage(ex.Message);
            }
        }

        /// <summary>
        /// Sends a text message using multiple classes
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnSendMultipleClassesSms_Click(object sender, EventArgs e)
        {
            try
            {
                // Routed through SendSms, so the UserSettings permission check applies before
                // SmsClass is called.
                SendSms("0600000000", "This is a final text message!");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogMessage(ex.Message);
            }
        }

        private void btnWrongNumber_Click(object sender, EventArgs e)
        {
            try
            {
                // This number string contains a letter, so it is not all digits. Any exception
                // raised by the send is caught below and shown and logged like other errors.
                SendSms("06000a0000", "This is not a valid telephone number!");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogMessage(ex.Message);
            }
        }

        /// <summary>
        /// Sends the mail.
        /// </summary>
        /// <param name="subject">The subject.</param>
        /// <param name="message">The message.</param>
        /// <param name="emailAddress">The email address.</param>
        private void SendAuthorizedMail(string subject, string message, string emailAddress)
        {
            // Forwards a null attachments array to the params overload below.
            SendAuthorizedMail(subject, message, emailAddress, null);
        }


        /// <summary>
        /// Sends the mail with attachment.
        /// </summary>
        /// <param name="subject">The subject.</param>
        /// <param name="message">The message.</param>
        /// <param name="emailAddress">The email address.</param>
        /// <param name="attachments">The attachments.</param>
        private void SendAuthorizedMail(string subject, string message, string emailAddress, params string[] attachments)
        {
            // The permission is checked before any GoodEmailClass instance is created, unlike
            // SendGodMail, which constructs its GodClass first.
            if (UserSettings.CanSendEmail)
            {
                GoodEmailClass emailClass = new GoodEmailClass();

                if (attachments != null)
                {
                    foreach (string attachmentPath in attachments)
                    {
                        emailClass.AddAttachment(attachmentPath, LogMessage);
                    }
                }
                // Sends only after all attachments are added, with LogMessage as the callback for
                // the send's own log lines.
                emailClass.SendMail(subject, message, emailAddress, LogMessage);
            }
            else
            {
                MessageBox.Show("You are not allowed to send an email.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogMessage("Email was denied.");
            }
        }

        /// <summary>
        /// Send text message
        /// </summary>
        /// <param name="phoneNumber">The phone number.</param>
        /// <param name="message">The message.</param>
        private void SendSms(string phoneNumber, string message)
        {
            // The permission comes from UserSettings, and the actual send is delegated to
            // SmsClass.
            if (UserSettings.CanSendSms)
            {
                SmsClass.SendSms(phoneNumber, message, LogMessage);
            }
            else
            {
                // Denial shows its own dialog and log entry instead of throwing, so the handler's
                // catch only sees failures from SmsClass.
                MessageBox.Show("You are not allowed to send an sms.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogMessage("SMS was denied.");
            }
        }

        #endregion

        #endregion

        #region Log

        /// <summary>
        /// Logs a message to the log control
        /// </summary>
        /// <param name="message">Message</param>
        private void LogMessage(string message)
        {
            // Each entry gets a "-- " prefix and a trailing NewLine, and the whole Text is
            // reassigned on every call. Example: "Email was sent." is appended as "-- Email was
            // sent." followed by a line break.
            txtLog.Text += "-- " + message + Environment.NewLine;
        }

        /// <summary>
        /// Clears the log.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnClearLog_Click(object sender, EventArgs e)
        {
            // Replaces all content. Later entries start again from an empty box.
            txtLog.Text = string.Empty;
        }

        #endregion
    }
}
