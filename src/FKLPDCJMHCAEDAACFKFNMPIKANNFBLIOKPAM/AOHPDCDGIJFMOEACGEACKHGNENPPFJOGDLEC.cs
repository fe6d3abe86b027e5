namespace FKLPDCJMHCAEDAACFKFNMPIKANNFBLIOKPAM
{
    /// <summary>
    /// The implementation this namespace's configurer registers for OLKLJOGGNEMMKLLEGEAPIKJFLPGKPODGEPLM.
    /// </summary>
    public class AOHPDCDGIJFMOEACGEACKHGNENPPFJOGDLEC : OLKLJOGGNEMMKLLEGEAPIKJFLPGKPODGEPLM
    {
    }
}
