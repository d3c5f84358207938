// Stand-in for the Imploded.APIs client library, which can't be had here: written from the
// calls that the artist search plug-in makes, with only the members it uses.
using System.Collections.Generic;
using System.Net;
using System.Web;
using System.Xml.Linq;

namespace Imploded.APIs.APIBase.Audio
{
    /// <summary>
    /// What one web service knows of an artist; empty when it knows no such artist.
    /// </summary>
    public class ArtistInformation
    {
        public string MusicBrainzArtistID = string.Empty;
        /// <summary>
        /// "true" or "false", empty when the service doesn't say.
        /// </summary>
        public string IsGroup = string.Empty;
        public int FormedYear;
        public int DisbandedYear;
        public List<string> URLs = new List<string>();
        public string PictureURL = string.Empty;
        public List<string> SimilarArtists = new List<string>();
        public List<string> Members = new List<string>();
    }
}

namespace Imploded.APIs.APIBase
{
    /// <summary>
    /// What a search input names: all strings empty when absent, each fingerprint as
    /// DURATION:FINGERPRINT.
    /// </summary>
    public class MusicBrainzInputClass
    {
        public string Artist = string.Empty;
        public string MBArtistID = string.Empty;
        public string PUID = string.Empty;
        public List<string> FingerPrints = new List<string>();
    }

    static class WebService
    {
        /// <summary>
        /// The XML reply of a URL, or null when the service has nothing for it.
        /// </summary>
        public static XDocument Load(string url)
        {
            try
            {
                return XDocument.Load(url);
            }
            catch (WebException)
            {
                return null;
            }
        }
    }
}

namespace Imploded.APIs.APIBase.Helpers
{
    public static class MusicBrainzInputHelper
    {
        /// <summary>
        /// A plain name is the artist; otherwise the input is read as
        /// artist=…&amp;mbartistid=…&amp;puid=…&amp;fingerprint=DURATION:FINGERPRINT, the fingerprint
        /// repeatable.
        /// </summary>
        public static MusicBrainzInputClass ParseMBInput(string input)
        {
            MusicBrainzInputClass parsed = new MusicBrainzInputClass();
            if (!input.Contains("="))
            {
                parsed.Artist = input;
                return parsed;
            }
            var query = HttpUtility.ParseQueryString(input);
            parsed.Artist = query["artist"] ?? string.Empty;
            parsed.MBArtistID = query["mbartistid"] ?? string.Empty;
            parsed.PUID = query["puid"] ?? string.Empty;
            parsed.FingerPrints.AddRange(query.GetValues("fingerprint") ?? new string[0]);
            return parsed;
        }
    }
}
