/*
 * xUnit tests of the MusicBrainz mash-up plug-in: each plug-in call goes through Services.Result,
 * which yields a BradevexPluginResult for the asserts, and the expected values are those of the
 * service replies for the IDs below. Only the Amazon signing test can give a fixed result from its
 * inputs alone, as SignQuery takes its timestamp as an argument.
 */
using System;
using System.IO;
using System.Linq;
using AmazonPlugin;
using MBMashUpPlugin;
using RenbeZo;
using Xunit;

namespace BackEnd.Tests
{
    public class MBMashUpPluginTests
    {
        const string ArtistMBID = "8f1e0a6c-3d2b-4c5a-9e7f-1a2b3c4d5e6f";
        const string ReleaseMBID = "2d4c6e8a-1b3d-4f5a-8c7e-9a0b1c2d3e4f";
        const string PUID = "3c5e7a9b-2d4f-4a6c-8e0b-1d3f5a7c9e2b";

        [Fact]
        public void ArtistByMBIDMashesUpMusicBrainzAndLastFm()
        {
            // With isPUID false, the ID is read as an artist MBID.
            BradevexPluginResult res = Services.Result(() => new HeliumMusicManagerPlugin().GetArtistResultByMBID(ArtistMBID, false));
            Assert.False(res.Artist.IsEmpty);
            Assert.Equal("true", res.Artist.IsGroup);
            Assert.Equal(1990, res.Artist.FormedYear);
            Assert.Equal(2001, res.Artist.DisbandedYear);
            // Sequence equality checks order as well as content; each string is a related artist's
            // name followed by its relation type value.
            Assert.Equal(new[] { "Harbour Collective 7", "Lamplighter 99", "The Candles 1" },
                res.Artist.RelationList.Select(r => r.ArtistName + " " + r.RelationType));
            // The two MusicBrainz links come before the Last.fm one, the order the sources were
            // merged in.
            Assert.Equal(new[] { "http://lanterns.example.org/", "http://en.wikipedia.org/wiki/The_Lanterns", "http://www.last.fm/music/The+Lanterns" },
                res.Artist.URLList);
            // The mega image is the largest, though listed before the large one.
            Assert.Equal(Path.GetTempPath() + "lanterns.jpg", res.Artist.PictureFile);
        }

        [Fact]
        public void ArtistByPUIDLooksUpTheTracksArtist()
        {
            BradevexPluginResult res = Services.Result(() => new HeliumMusicManagerPlugin().GetArtistResultByMBID(PUID, true));
            Assert.Equal(1990, res.Artist.FormedYear);
            Assert.Contains("http://www.last.fm/music/The+Lanterns", res.Artist.URLList);
        }

        [Fact]
        public void AlbumByMBIDMashesUpMusicBrainzAmazonAndLastFm()
        {
            BradevexPluginResult res = Services.Result(() => new HeliumMusicManagerPlugin().GetAlbumResultByMBID(ReleaseMBID, "Night Songs", false, true));
            Assert.Equal("Night Songs", res.Album.Title);
            // Each track string is number, title, duration, artist and total tracks; TotalTracks
            // is 12 on both entries though the list holds two, so it is not the list's count.
            Assert.Equal(new[] { "1 First Light 245 The Lanterns 12", "2 Guest Song 0 The Candles 12" },
                res.Album.TrackList.Select(t => t.CurrentTrack + " " + t.Title + " " + t.Duration + " " + t.Artist + " " + t.TotalTracks));
            Assert.Equal("Harbour Records", res.Album.Publisher);
            Assert.Equal("1995-03-01", res.Album.ReleaseDate);
            Assert.Equal("A quiet record.", res.AlbumReviewResult.Review.Text);
            Assert.Equal(2, res.Album.TotalCDs);
            Assert.Equal("The Lanterns", res.Album.AlbumArtist);
            // Last.fm's mega cover is larger than Amazon's medium one, so it replaces it.
            Assert.Equal(Path.GetTempPath() + "night-songs.jpg", res.Album.PictureFile);
            // An album lookup leaves the artist's picture empty.
            Assert.Equal(string.Empty, res.Artist.PictureFile);
        }

        [Fact]
        public void AlbumByPUIDTakesTheReleaseWhoseTitleMatches()
        {
            // The title matches case-insensitively: "NIGHT SONGS" picks the release "Night Songs".
            BradevexPluginResult res = Services.Result(() => new HeliumMusicManagerPlugin().GetAlbumResultByMBID(PUID, "NIGHT SONGS", true, true));
            Assert.Equal("Night Songs", res.Album.Title);
            Assert.Equal(2, res.Album.TrackList.Count);

            // With no release of that title, the album still isn't empty but has no title and no
            // tracks, so IsEmpty does not mean a release was found.
            res = Services.Result(() => new HeliumMusicManagerPlugin().GetAlbumResultByMBID(PUID, "Day Songs", true, true));
            Assert.False(res.Album.IsEmpty);
            Assert.Equal(string.Empty, res.Album.Title);
            Assert.Empty(res.Album.TrackList);
        }

        [Fact]
        public void AmazonQueryIsSignedOverTheSortedParameters()
        {
            string query = AmazonResult.SignQuery(AmazonConstants.BASE_URL_US,
                string.Format(AmazonConstants.AMAZON_TRACK_QUERYSTRING_DETAIL, "B000TEST01"), new DateTime(2009, 3, 31, 12, 0, 0));
            // Shows the rules of SignQuery: parameters in ordinal order, ',' and ':' escaped as
            // %2C and %3A, and the base64 signature with '+' and '=' escaped; changing the key,
            // the timestamp or any parameter changes the signature.
            Assert.Equal("AWSAccessKeyId=YOUR_AWS_ACCESS_KEY_ID&ItemId=B000TEST01&Operation=ItemLookup&ResponseGroup=Tracks%2CMedium" +
                "&Service=AWSECommerceService&Timestamp=2009-03-31T12%3A00%3A00Z&Signature=YxY6ky7SNOR0nRdK9qod8YhGHMkRMDU%2BPtnR6ImStR8%3D", query);
        }

        [Fact]
        public void PluginIdentity()
        {
            IBradevexPluginInterface plugin = new HeliumMusicManagerPlugin();
            Assert.Equal("MusicBrainzMashup Plug-in", plugin.PluginName());
            Assert.Equal("1.0.0.0", plugin.PluginVersion());
            Assert.Equal(BradevexPluginType.ArtistInformation, plugin.InternalPluginType());
        }
    }
}
