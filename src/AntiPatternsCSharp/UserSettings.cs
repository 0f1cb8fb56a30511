/*
 * Read-only email and SMS permissions, both true by default; derived classes can change the shared
 * static flags.
 */
namespace AntiPatternsCSharp
{
    internal class UserSettings
    {
        protected static bool _canSendEmail = true;

        protected static bool _canSendSms = true;

        public static bool CanSendEmail 
        {
            get { return _canSendEmail; }
        }

        public static bool CanSendSms
        {
            get { return _canSendSms; } 
        }
    }
}
