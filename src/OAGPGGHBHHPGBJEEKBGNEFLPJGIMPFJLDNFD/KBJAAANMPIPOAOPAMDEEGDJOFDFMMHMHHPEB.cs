namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// The options a graph page is drawn with for export (size in inches, data range), as the
    /// export code beside it (ECUFlasher.Logger.GraphExportOptions) holds them.
    /// </summary>
    public class KBJAAANMPIPOAOPAMDEEGDJOFDFMMHMHHPEB : ECUFlasher.Logger.GraphExportOptions
    {
    }
}
