/*
 * Collects artist information for one search input from MusicBrainz, AcoustID, Last.fm and
 * Discogs, and returns it as an XML search result holding a single item. GetArtistSearch first
 * parses the input and works out a MusicBrainz artist ID. That ID comes from the input itself,
 * from audio fingerprints, or from a PUID lookup, and it steers the later queries. Each source's
 * data is merged into one result, which is serialized and stored in the item's Details.
 * GetArtistResult then hands that data string back as it was given.
 */
using System.Text;
using RenbeZo;
using Imploded.APIs.AcoustID;
using Imploded.APIs.APIBase.Audio;
using Imploded.APIs.APIBase.Helpers;
using Imploded.APIs.LastFM;
using Imploded.APIs.MusicBrainz;
using Imploded.APIs.APIBase;
using Imploded.APIs.Discogs;

namespace MultipleArtistInformationPlugin
{
    public class HeliumMusicManagerPlugin : IBradevexPluginInterface, IBradevexArtistInformationEx
    {
        StringBuilder log = new StringBuilder();
        string MBArtistID = string.Empty;

        #region IBradevexPluginInterface Members

        public string PluginName()
        {
            return "MultipleArtistInformationPlugin";
        }

        public string PluginVersion()
        {
            return "1.0.0.0";
        }

        public BradevexPluginType InternalPluginType()
        {
            return BradevexPluginType.PluginBradevexItemInformation;
        }

        #endregion

        #region MusicBrainz Lookup by PUID

        /// <summary>
        /// Builds a new MusicBrainz client on each call; GetArtistSearch uses it only as the
        /// fallback when no artist ID is known.
        /// </summary>
        private ArtistInformation GetResultFromMusicBrainz(string puid)
        {
            MusicBrainzClient mbClient = new MusicBrainzClient();
            return mbClient.GetArtistInformationByPUID(puid);
        }

        #endregion

        #region IBradevexArtistInformationEx Members

        public string GetArtistSearch(string artist, int page)
        {
            MusicBrainzInputClass mbids = MusicBrainzInputHelper.ParseMBInput(artist);
            BradevexPluginResult result = new BradevexPluginResult();

            string artistId = mbids.MBArtistID;

            // Fingerprints are consulted only when the parsed input carries no artist ID; the ID
            // they yield is also stored on the merged result.
            if (string.IsNullOrEmpty(artistId) && mbids.FingerPrints.Count > 0)
            {
                AcoustIDClient acoustClient = new AcoustIDClient();
                artistId = acoustClient.GetArtistMBIDFromFingerprint(mbids);
                result.Artist.MusicBrainzArtistID = artistId;
            }

            // An artist ID takes precedence, so the PUID lookup runs only when neither the input
            // nor the fingerprints produced one.
            if (artistId != string.Empty)
            {
                MusicBrainzClient mbClient = new MusicBrainzClient();
                ArtistInformation info = mbClient.GetArtistInformationByMBID(artistId);
                result.Artist.MergeWithArtistInformation(info);
            }
            else if (mbids.PUID != string.Empty)
            {
                ArtistInformation mbInfo = GetResultFromMusicBrainz(mbids.PUID);
                // The ID found through the PUID feeds the Last.fm query below and the returned
                // result.
                artistId = mbInfo.MusicBrainzArtistID;
                result.Artist.MergeWithArtistInformation(mbInfo);
            }

            LastFMClient lfmClient = new LastFMClient();
            ArtistInformation lfmInfo;
            // Last.fm is queried by ID when one is known, otherwise by the parsed artist name with
            // 0 as the second argument.
            if (artistId != string.Empty)
            {

                lfmInfo = lfmClient.GetArtistInformationByMBID(artistId);
            }
            else
            {
                lfmInfo = lfmClient.GetArtistInformationByName(mbids.Artist, 0);
            }
            result.Artist.MergeWithArtistInformation(lfmInfo);

            DiscogsClient discogs = new DiscogsClient();
            // Discogs is always queried by name, whether or not an ID was found.
            ArtistInformation discogsInfo = discogs.GetArtistInformationByName(mbids.Artist, 0);
            result.Artist.MergeWithArtistInformation(discogsInfo);

            // The merged information is serialized whole and carried inside the item's Details of
            // a second, outer result.
            string resultXml = result.toXML();

            BradevexPluginResult results = new BradevexPluginResult();

            SearchResultItem item = new SearchResultItem();

            item.Title = mbids.Artist;

            item.ID = mbids.Artist;

            item.Details = resultXml;

            if (!string.IsNullOrEmpty(artistId))
            {
                results.Artist.MusicBrainzArtistID = artistId;
            }

            results.SearchResults.ResultList.Add(item);

            return results.toXML();
        }

        /// <summary>
        /// Returns the data string unchanged; itemID is not used.
        /// </summary>
        public string GetArtistResult(string itemID, string data)
        {
            return data;
        }

        #endregion
    }
}
