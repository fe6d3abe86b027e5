namespace NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB
{
    /// <summary>
    /// One row of the static-pressure grid: a depth and the pressure measured there.
    /// </summary>
    public interface FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE
    {
        float Depth { get; set; }

        float Pressure { get; set; }
    }
}
