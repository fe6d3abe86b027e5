namespace Wizards
{
    /// <summary>
    /// Base of the wizard controllers; the controllers use nothing of it beyond being one.
    /// </summary>
    public abstract class ControllerBase
    {
    }
}
