namespace CALLETO
{
    /// <summary>
    /// A shared graph service this namespace's configurer registers (to MCAGIMBD…, one instance);
    /// nothing else in the program names it, so it has no members.
    /// </summary>
    public interface GMDLOEFMLNNEELIKBCEHEHPLFHLOEBMDEKGA
    {
    }
}
