namespace EELIOLIJGPIPMDBMAEHEHNCAOANAJMKENJMA
{
    /// <summary>
    /// One state (lighting) of an optical image; IOpticalImage gives a primary and a secondary one.
    /// </summary>
    public interface CGLOOEPAMELAEECGJMIMBCEEJCACPHMAFGHJ
    {
    }
}
