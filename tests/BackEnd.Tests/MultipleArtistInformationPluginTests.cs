/*
 * xUnit tests of the artist-search plug-in, run in the host's two steps: GetArtistSearch lists
 * items, then an item's ID and Details give the full artist, both read through Services.Result.
 */
using System.Linq;
using MultipleArtistInformationPlugin;
using RenbeZo;
using Xunit;

namespace BackEnd.Tests
{
    public class MultipleArtistInformationPluginTests
    {
        const string ArtistMBID = "8f1e0a6c-3d2b-4c5a-9e7f-1a2b3c4d5e6f";

        [Fact]
        public void SearchByNameMergesLastFmAndDiscogsIntoOneItem()
        {
            HeliumMusicManagerPlugin plugin = new HeliumMusicManagerPlugin();
            BradevexPluginResult results = Services.Result(() => plugin.GetArtistSearch("The Lanterns", 0));
            // Assert.Single fails unless the Last.fm and Discogs answers for the name end up as
            // exactly one item.
            SearchResultItem item = Assert.Single(results.SearchResults.ResultList);
            Assert.Equal("The Lanterns", item.Title);
            // For a name search, the item's ID is the name itself.
            Assert.Equal("The Lanterns", item.ID);
            Assert.Equal(string.Empty, results.Artist.MusicBrainzArtistID);

            BradevexPluginResult details = Services.Result(() => plugin.GetArtistResult(item.ID, item.Details));
            Assert.False(details.Artist.IsEmpty);
            // The Last.fm link comes before the Discogs one, the merge order.
            Assert.Equal(new[] { "http://www.last.fm/music/The+Lanterns", "http://lanterns.example.org/" }, details.Artist.URLList);
            // The Last.fm similar artist comes first, then the two Discogs members.
            Assert.Equal(new[] { "The Candles 1", "Ada Wick 6", "Ben Flint 6" },
                details.Artist.RelationList.Select(r => r.ArtistName + " " + r.RelationType));
            // Last.fm is merged before Discogs, so its picture is kept.
            Assert.EndsWith("lanterns.jpg", details.Artist.PictureFile);
        }

        /// <summary>
        /// Three input forms, by artist MBID, by DURATION:FINGERPRINT and by PUID, each expected to
        /// resolve to the same artist.
        /// </summary>
        [Theory]
        [InlineData("mbartistid=" + ArtistMBID)]
        [InlineData("fingerprint=245:AQADtEmUaEkSRZEGAA")]
        [InlineData("puid=3c5e7a9b-2d4f-4a6c-8e0b-1d3f5a7c9e2b")]
        public void SearchByIdFingerprintOrPUIDMergesMusicBrainzFirst(string input)
        {
            BradevexPluginResult results = Services.Result(() => new HeliumMusicManagerPlugin().GetArtistSearch(input, 0));
            Assert.Equal(ArtistMBID, results.Artist.MusicBrainzArtistID);
            // For these inputs, Details is itself result XML, read straight into a result without
            // calling GetArtistResult.
            BradevexPluginResult details = Services.Result(() => results.SearchResults.ResultList[0].Details);
            Assert.Equal(ArtistMBID, details.Artist.MusicBrainzArtistID);
            Assert.Equal("true", details.Artist.IsGroup);
            Assert.Equal(1990, details.Artist.FormedYear);
            // MusicBrainz's links come before the one Last.fm found by the artist's id.
            Assert.Equal(new[] { "http://lanterns.example.org/", "http://en.wikipedia.org/wiki/The_Lanterns", "http://www.last.fm/music/The+Lanterns" },
                details.Artist.URLList);
        }

        [Fact]
        public void PluginIdentity()
        {
            IBradevexPluginInterface plugin = new HeliumMusicManagerPlugin();
            Assert.Equal("MultipleArtistInformationPlugin", plugin.PluginName());
            Assert.Equal("1.0.0.0", plugin.PluginVersion());
            // This plug-in reports a different type from the mash-up plug-in, whose type is
            // ArtistInformation.
            Assert.Equal(BradevexPluginType.PluginBradevexItemInformation, plugin.InternalPluginType());
        }
    }
}
