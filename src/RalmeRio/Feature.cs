namespace RalmeRio
{
    /// <summary>
    /// Base of the message-box implementations (Windows Forms and task dialog), which share the
    /// same Show.
    /// </summary>
    public abstract class Feature
    {
    }
}
