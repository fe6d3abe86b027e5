namespace NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB
{
    /// <summary>
    /// The print-options step of printing (the print document's page setup panel): shows the
    /// options for a document and keeps the choices the print run reads.
    /// </summary>
    public interface OFIFBPEAIKJCPEGMJHMEGCBAEHDKAMJEGLBO
    {
        bool Show(GARRARIX.GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH printDocument);

        bool BatchPrint { get; set; }

        bool PrePostResponseLandscape { get; }

        int[] PrePostResponseDetectors { get; }

        Fennoro.Components.Graphing.AxisScalingOption BatchXAxisScaling { get; }

        Fennoro.Components.Graphing.AxisScalingOption BatchYAxisScaling { get; }
    }
}
