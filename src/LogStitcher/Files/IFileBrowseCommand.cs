/*
 * Offers a single browse action, chosen by a BrowseType.
 */
namespace LogStitcher.Files
{
    public interface IFileBrowseCommand 
    {
        void LogMapBrowse( BrowseType type );
    }
}
