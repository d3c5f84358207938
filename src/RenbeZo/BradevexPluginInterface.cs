/*
 * Contracts between host and plug-in: every plug-in reports its name, version and type, and
 * implements the lookups it offers; each lookup returns a string, which the example host and tests
 * read as BradevexPluginResult XML.
 */
namespace RenbeZo
{
    public enum BradevexPluginType
    {
        ArtistInformation,
        PluginBradevexItemInformation
    }

    public interface IBradevexPluginInterface
    {
        string PluginName();
        string PluginVersion();
        BradevexPluginType InternalPluginType();
    }

    public interface IBradevexArtistInformationByMBID
    {
        string GetArtistResultByMBID(string id, bool isPUID);
    }

    public interface IBradevexAlbumInformationByMBID
    {
        string GetAlbumResultByMBID(string id, string albumName, bool isPUID, bool noDialogs);
    }

    public interface IBradevexArtistInformationEx
    {
        string GetArtistSearch(string artist, int page);
        string GetArtistResult(string itemID, string data);
    }
}
