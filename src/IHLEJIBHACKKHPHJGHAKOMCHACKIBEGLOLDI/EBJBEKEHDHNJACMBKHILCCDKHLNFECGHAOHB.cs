namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// The graph of a MIP-HPT log: response graphs and the HPT parts together.
    /// </summary>
    public interface EBJBEKEHDHNJACMBKHILCCDKHLNFECGHAOHB : IHLogGraph, ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC
    {
    }
}
