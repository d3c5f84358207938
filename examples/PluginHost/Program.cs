// An example host: it does the music manager's part, creating both plug-ins and calling them
// through the RenbeZo interfaces, and prints each XML they hand back.
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using RenbeZo;

namespace PluginHost
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            MBMashUpPlugin.HeliumMusicManagerPlugin mashUp = new MBMashUpPlugin.HeliumMusicManagerPlugin();
            MultipleArtistInformationPlugin.HeliumMusicManagerPlugin search = new MultipleArtistInformationPlugin.HeliumMusicManagerPlugin();
            if (args.Length == 0)
            {
                foreach (IBradevexPluginInterface plugin in new IBradevexPluginInterface[] { mashUp, search })
                {
                    Console.WriteLine(plugin.PluginName() + " " + plugin.PluginVersion() + " " + plugin.InternalPluginType());
                }
            }
            else if (args[0] == "artist")
            {
                IBradevexArtistInformationByMBID artist = mashUp;
                Console.WriteLine(artist.GetArtistResultByMBID(args[1], args.Skip(2).Contains("puid")));
            }
            else if (args[0] == "album")
            {
                IBradevexAlbumInformationByMBID album = mashUp;
                Console.WriteLine(album.GetAlbumResultByMBID(args[1], args[2], args.Skip(3).Contains("puid"), args.Skip(3).Contains("nodialogs")));
            }
            else if (args[0] == "search")
            {
                IBradevexArtistInformationEx artistSearch = search;
                string results = artistSearch.GetArtistSearch(args[1], args.Length > 2 ? int.Parse(args[2]) : 0);
                Console.WriteLine(results);
                // As the host does once the user picks an item: the first one here.
                BradevexPluginResult found = (BradevexPluginResult)new XmlSerializer(typeof(BradevexPluginResult)).Deserialize(new StringReader(results));
                SearchResultItem item = found.SearchResults.ResultList[0];
                Console.WriteLine(artistSearch.GetArtistResult(item.ID, item.Details));
            }
        }
    }
}
