namespace FKLPDCJMHCAEDAACFKFNMPIKANNFBLIOKPAM
{
    /// <summary>
    /// A contract this namespace's configurer registers (to AOHPDCDGIJFMOEACGEACKHGNENPPFJOGDLEC); nothing else in the program
    /// names it, so it has no members.
    /// </summary>
    public interface OLKLJOGGNEMMKLLEGEAPIKJFLPGKPODGEPLM
    {
    }
}
