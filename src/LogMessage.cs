/// <summary>
/// Callback through which the email and SMS code reports status and error text.
/// </summary>
public delegate void LogMessage(string message);
