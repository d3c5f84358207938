// Stand-in for the Imploded.APIs client library, which can't be had here: each client asks its
// web service over HTTP and reads the XML reply into an ArtistInformation.
using System.Linq;
using System.Web;
using System.Xml.Linq;
using Imploded.APIs.APIBase;
using Imploded.APIs.APIBase.Audio;

namespace Imploded.APIs.MusicBrainz
{
    public class MusicBrainzClient
    {
        static readonly XNamespace ns = "http://musicbrainz.org/ns/mmd-1.0#";

        public ArtistInformation GetArtistInformationByMBID(string mbid)
        {
            ArtistInformation info = new ArtistInformation();
            XDocument xdoc = WebService.Load("http://musicbrainz.org/ws/1/artist/" + HttpUtility.UrlEncode(mbid) + "?type=xml&inc=url-rels");
            XElement artist = xdoc == null ? null : xdoc.Root.Element(ns + "artist");
            if (artist == null)
            {
                return info;
            }
            info.MusicBrainzArtistID = (string)artist.Attribute("id") ?? mbid;
            info.IsGroup = ((string)artist.Attribute("type") == "Group").ToString().ToLower();
            XElement lifeSpan = artist.Element(ns + "life-span");
            if (lifeSpan != null)
            {
                int.TryParse(((string)lifeSpan.Attribute("begin") ?? "").Split('-')[0], out info.FormedYear);
                int.TryParse(((string)lifeSpan.Attribute("end") ?? "").Split('-')[0], out info.DisbandedYear);
            }
            info.URLs.AddRange(from list in artist.Elements(ns + "relation-list")
                               where (string)list.Attribute("target-type") == "Url"
                               from relation in list.Elements(ns + "relation")
                               select (string)relation.Attribute("target"));
            return info;
        }

        /// <summary>
        /// The artist of the first track that has the PUID.
        /// </summary>
        public ArtistInformation GetArtistInformationByPUID(string puid)
        {
            XDocument xdoc = WebService.Load("http://musicbrainz.org/ws/1/track/?type=xml&puid=" + HttpUtility.UrlEncode(puid));
            XElement artist = xdoc == null ? null : xdoc.Descendants(ns + "track").Select(t => t.Element(ns + "artist")).FirstOrDefault();
            return artist == null ? new ArtistInformation() : GetArtistInformationByMBID((string)artist.Attribute("id"));
        }
    }
}

namespace Imploded.APIs.LastFM
{
    public class LastFMClient
    {
        const string ARTIST_GET_INFO = "http://ws.audioscrobbler.com/2.0/?method=artist.getinfo&api_key=YOUR_LASTFM_API_KEY&";

        public ArtistInformation GetArtistInformationByMBID(string mbid)
        {
            return Read(WebService.Load(ARTIST_GET_INFO + "mbid=" + HttpUtility.UrlEncode(mbid)));
        }

        public ArtistInformation GetArtistInformationByName(string name, int page)
        {
            return Read(WebService.Load(ARTIST_GET_INFO + "artist=" + HttpUtility.UrlEncode(name)));
        }

        /// <summary>
        /// Reads lfm/artist: its id, page, last (largest) image and similar artists.
        /// </summary>
        static ArtistInformation Read(XDocument xdoc)
        {
            ArtistInformation info = new ArtistInformation();
            XElement artist = xdoc == null ? null : xdoc.Root.Element("artist");
            if (artist != null)
            {
                info.MusicBrainzArtistID = (string)artist.Element("mbid") ?? string.Empty;
                info.URLs.AddRange(artist.Elements("url").Select(url => url.Value));
                info.PictureURL = artist.Elements("image").Select(image => image.Value).LastOrDefault() ?? string.Empty;
                info.SimilarArtists.AddRange(artist.Elements("similar").Elements("artist").Elements("name").Select(name => name.Value));
            }
            return info;
        }
    }
}

namespace Imploded.APIs.Discogs
{
    public class DiscogsClient
    {
        /// <summary>
        /// Reads resp/artist: its links, primary image and members.
        /// </summary>
        public ArtistInformation GetArtistInformationByName(string name, int page)
        {
            ArtistInformation info = new ArtistInformation();
            XDocument xdoc = WebService.Load("http://www.discogs.com/artist/" + HttpUtility.UrlPathEncode(name) + "?f=xml");
            XElement artist = xdoc == null ? null : xdoc.Root.Element("artist");
            if (artist != null)
            {
                info.URLs.AddRange(artist.Elements("urls").Elements("url").Select(url => url.Value));
                info.PictureURL = artist.Elements("images").Elements("image").Where(image => (string)image.Attribute("type") == "primary")
                    .Select(image => (string)image.Attribute("uri")).FirstOrDefault() ?? string.Empty;
                info.Members.AddRange(artist.Elements("members").Elements("name").Select(member => member.Value));
            }
            return info;
        }
    }
}

namespace Imploded.APIs.AcoustID
{
    public class AcoustIDClient
    {
        /// <summary>
        /// The artist of the first recording that a fingerprint matches, else string.Empty.
        /// </summary>
        public string GetArtistMBIDFromFingerprint(MusicBrainzInputClass input)
        {
            foreach (string fingerprint in input.FingerPrints)
            {
                string[] durationPrint = fingerprint.Split(new[] { ':' }, 2);
                XDocument xdoc = WebService.Load("http://api.acoustid.org/v2/lookup?client=YOUR_ACOUSTID_CLIENT_KEY&meta=recordings&duration=" +
                    durationPrint[0] + "&fingerprint=" + HttpUtility.UrlEncode(durationPrint[durationPrint.Length - 1]) + "&format=xml");
                XElement id = xdoc == null ? null : xdoc.Descendants("artist").Elements("id").FirstOrDefault();
                if (id != null)
                {
                    return id.Value;
                }
            }
            return string.Empty;
        }
    }
}
