namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// One node of the hydrostatic pressure profile: a depth, the pressure there and the slope
    /// towards the next node; a node the user entered is marked as such.
    /// </summary>
    public class NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB
    {
        public NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB(float depth, float pressure, float slope, bool isUserNode)
        {
            CJIEBJCFLDNDKCDAOGAAGBNNBHLLIOPBILLE = depth;
            JJAFOEIOEGHJGFMMMOBFMLFOGOLAHFNCEELF = pressure;
            JJPMPIFKJOJOIOIJBIKILMLDLGILEANHMEAG = slope;
            IsUserNode = isUserNode;
        }

        public NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB(float depth, float pressure, bool isUserNode)
            : this(depth, pressure, 0f, isUserNode)
        {
        }

        public float CJIEBJCFLDNDKCDAOGAAGBNNBHLLIOPBILLE { get; }

        public float JJAFOEIOEGHJGFMMMOBFMLFOGOLAHFNCEELF { get; }

        public float JJPMPIFKJOJOIOIJBIKILMLDLGILEANHMEAG { get; }

        public bool IsUserNode { get; }
    }
}
