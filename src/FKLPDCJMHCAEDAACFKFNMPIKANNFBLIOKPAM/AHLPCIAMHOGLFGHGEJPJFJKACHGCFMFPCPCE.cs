namespace FKLPDCJMHCAEDAACFKFNMPIKANNFBLIOKPAM
{
    /// <summary>
    /// The implementation this namespace's configurer registers for IOJKBPENMDJPCJMPCCKOCKEPCCIDACCMJAIE.
    /// </summary>
    public class AHLPCIAMHOGLFGHGEJPJFJKACHGCFMFPCPCE : IOJKBPENMDJPCJMPCCKOCKEPCCIDACCMJAIE
    {
    }
}
