namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// The Tools > Log zip window under the name the command creates: the data-file packing form
    /// (DataPacker.PackForm), which zips a log's data files and their autosave files.
    /// </summary>
    public class GMLIKLFNIEPCECADOPEAHGJOGANDGFFLNLCN : DataPacker.PackForm
    {
    }
}
