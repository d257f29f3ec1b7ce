namespace App.Capture
{
    /// <summary>
    /// A notification waiting to be sent: its subject, body and the file attached to it, if any.
    /// </summary>
    public class LogEntry
    {
        public readonly string Subject;
        public readonly string Body;
        public readonly string Attachment;

        public LogEntry(string subject, string body, string attachment)
        {
            Subject = subject;
            Body = body;
            Attachment = attachment;
        }
    }
}
