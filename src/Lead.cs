namespace Obsalin
{
    /// <summary>A collected lead, held in AppSession.Results.</summary>
    public class Lead { }

    /// <summary>A page to collect leads from, held in AppSession.Targets.</summary>
    public class LeadTarget { }

    /// <summary>A log entry, held in AppSession.Logs.</summary>
    public class Log { }
}
