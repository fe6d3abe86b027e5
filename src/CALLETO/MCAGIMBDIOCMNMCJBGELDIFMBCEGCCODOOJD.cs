namespace CALLETO
{
    /// <summary>
    /// The single instance this namespace's configurer registers for GMDLOEFM….
    /// </summary>
    public class MCAGIMBDIOCMNMCJBGELDIFMBCEGCCODOOJD : GMDLOEFMLNNEELIKBCEHEHPLFHLOEBMDEKGA
    {
    }
}
