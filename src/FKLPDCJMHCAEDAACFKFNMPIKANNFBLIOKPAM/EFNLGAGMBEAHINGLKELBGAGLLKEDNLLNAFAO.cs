namespace FKLPDCJMHCAEDAACFKFNMPIKANNFBLIOKPAM
{
    /// <summary>
    /// The implementation this namespace's configurer registers for FKENJDNGPCHCDGAPDOOFEIKMNBMDADAMHBPA.
    /// </summary>
    public class EFNLGAGMBEAHINGLKELBGAGLLKEDNLLNAFAO : FKENJDNGPCHCDGAPDOOFEIKMNBMDADAMHBPA
    {
    }
}
