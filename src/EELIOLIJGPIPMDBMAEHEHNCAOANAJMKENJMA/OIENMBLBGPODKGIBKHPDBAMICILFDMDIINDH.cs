namespace EELIOLIJGPIPMDBMAEHEHNCAOANAJMKENJMA
{
    /// <summary>
    /// The calibration of one optical channel: the colour-correction filter, the threshold cutoff
    /// that crops images, and the channel's title.
    /// </summary>
    public interface OIENMBLBGPODKGIBKHPDBAMICILFDMDIINDH
    {
        byte[,,] KGCNKDCLJJAAPOOHECCEAGKAMODMKPCDLMAI();

        int IDNOOHAOJCHFIGKJABOPPGMJBMNGLBDOJAAM();

        string EBCEGJOOJGGJIJNBCFKIEKMDKMIFHGNDCOOC();
    }
}
