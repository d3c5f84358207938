/*
 * Answers artist and album requests from the host by merging data from MusicBrainz, Last.fm and
 * Amazon, and returns each result as XML through res.toXML(). An artist lookup optionally resolves
 * a PUID to an artist MBID, reads type, life span and relations from MusicBrainz, then passes a
 * Last.fm artist reply to LastFmPlugin's parser. An album lookup collects candidate releases,
 * picks one by a single candidate, an exact name or a dialog, then fills tracks from MusicBrainz.
 * When the release has an ASIN it adds details and cover art from Amazon, and Last.fm can then
 * supply a bigger cover. The steps share state through the fields artistMBID, releasesList, asin
 * and foundPictureSize, so they must run in the order the public methods call them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Xml;
using System.Xml.Linq;
using System.IO;
using System.Web;

using RenbeZo;

namespace MBMashUpPlugin
{
    /// <summary>
    /// One instance serves both artist and album lookups; its fields carry state from one step of a
    /// lookup to the next.
    /// </summary>
    public class HeliumMusicManagerPlugin : IBradevexPluginInterface,
        IBradevexArtistInformationByMBID,
        IBradevexAlbumInformationByMBID
    {
        /// <summary>
        /// MusicBrainz web service queries where {0} is a PUID or an MBID. Every element in their
        /// replies is in the MB_NS namespace, so each Element lookup below prefixes the name with
        /// ns.
        /// </summary>
        const string MBQueryByPUID = "http://musicbrainz.org/ws/1/track/?puid={0}&type=xml";
        const string MB_NS = "http://musicbrainz.org/ns/mmd-1.0#";
        const string MB_GET_ARTIST_INFO = "http://musicbrainz.org/ws/1/artist/{0}?type=xml&inc=url-rels+artist-rels";
        const string MB_GET_ALBUM_INFO = "http://musicbrainz.org/ws/1/release/{0}?type=xml&inc=tracks";
        /// <summary>
        /// {0} is the API key and {1} the release MBID.
        /// </summary>
        const string LAST_FM_GET_ALBUM_INFO = "http://ws.audioscrobbler.com/2.0/?method=album.getinfo&api_key={0}&mbid={1}";

        /// <summary>
        /// Fetches and parses url in one step. Whitespace nodes are dropped so Element and Value
        /// reads see only content, and a DOCTYPE is skipped rather than processed. Network and
        /// parse failures surface as exceptions; only downloadAlbumInfoFromLastFM catches them.
        /// </summary>
        static XDocument loadXml(string url)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreWhitespace = true;
            settings.DtdProcessing = DtdProcessing.Ignore;
            using (XmlReader reader = XmlReader.Create(url, settings))
            {
                return XDocument.Load(reader);
            }
        }
                
        #region IBradevexPluginInterface Members

        public string PluginName()
        {
            return "MusicBrainzMashup Plug-in";
        }

        public string PluginVersion()
        {
            return "1.0.0.0";
        }

        public BradevexPluginType InternalPluginType()
        {
            return BradevexPluginType.ArtistInformation;
        }

        #endregion

        #region IBradevexArtistInformationByMBID Members

        /// <summary>
        /// Written by getArtistMBID or GetArtistResultByMBID and read by both artist download
        /// methods, so it must be set before either of them runs.
        /// </summary>
        string artistMBID = string.Empty;

        /// <summary>
        /// Keeps the artist id of the first track in the PUID reply. Every field of the projection
        /// is read for each track, so each track must have title, artist and release-list elements
        /// or enumeration throws. If the reply has no track-list, artistMBID stays empty.
        /// </summary>
        void getArtistMBID(string PUID)
        {
            artistMBID = string.Empty;
            string url = string.Format(MBQueryByPUID, PUID);
            XNamespace ns = MB_NS;
            // create an XDocument from the url
            XDocument xdoc = loadXml(url);
            // Element returns null for a missing track-list, so this check keeps a PUID with no
            // matches from throwing. The metadata element must still be present.
            if (xdoc.Element(ns + "metadata").Element(ns + "track-list") != null)
            {
                // query the XML
                var q = from track in xdoc.Element(ns + "metadata").Element(ns + "track-list").Elements(ns + "track")
                        select new
                        {
                            trackid = track.Attribute("id").Value,
                            title = track.Element(ns + "title").Value,
                            duration = (string)track.Element(ns + "duration") ?? "",
                            artistid = track.Element(ns + "artist").Attribute("id").Value,
                            artistname = track.Element(ns + "artist").Element(ns + "name").Value,
                            artistsortname = (string)track.Element(ns + "artist").Element(ns + "sort-name") ?? "",
                            releaseid = track.Element(ns + "release-list").Element(ns + "release").Attribute("id").Value,
                            release = track.Element(ns + "release-list").Element(ns + "release").Element(ns + "title").Value,
                            trackno = (string)track.Element(ns + "release-list").Element(ns + "release").Element(ns + "track-list").Attribute("offset") ?? ""
                        };

                // The empty check lets only the first track set the id; for example, tracks by
                // artists A then B leave artistMBID = A.
                foreach (var item in q)
                {
                    if (artistMBID == string.Empty)
                    {
                        artistMBID = item.artistid;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the artist named by artistMBID. The type is compared case-insensitively with
        /// "group", and any other or missing type counts as not a group.
        /// </summary>
        void downloadArtistInfoByMBID(BradevexPluginResult res)
        {
            string url = string.Format(MB_GET_ARTIST_INFO, HttpUtility.UrlEncode(artistMBID));
            XNamespace ns = MB_NS;
            // create an XDocument from the url
            XDocument xdoc = loadXml(url);

            string type = string.Empty;
            bool isGroup = false;
            if (xdoc.Element(ns + "metadata").Element(ns + "artist").Attribute("type") != null) {
                type = xdoc.Element(ns + "metadata").Element(ns + "artist").Attribute("type").Value;
                isGroup = type.ToLower() == "group";
            } else {
                isGroup = false;
            }
            string begin = "";
            string end = "";
            // begin and end stay "" when life-span or its attributes are missing, and "" then
            // fails to parse below.
            if (xdoc.Element(ns + "metadata").Element(ns + "artist").Element(ns + "life-span") != null) {
                if (xdoc.Element(ns + "metadata").Element(ns + "artist").Element(ns + "life-span").Attribute("begin") != null)
                {
                    begin = xdoc.Element(ns + "metadata").Element(ns + "artist").Element(ns + "life-span").Attribute("begin").Value;
                }
                if (xdoc.Element(ns + "metadata").Element(ns + "artist").Element(ns + "life-span").Attribute("end") != null)
                {
                    end = xdoc.Element(ns + "metadata").Element(ns + "artist").Element(ns + "life-span").Attribute("end").Value;
                }
            }
            if (isGroup)
            {
                res.Artist.IsGroup = "true";
            } else {
                res.Artist.IsGroup = "false";
            }
            int year = -1;
            // Only the year of a date such as "1990-05-12" is read. When TryParse fails it sets
            // year to 0, not -1, so a missing date is stored as 0.
            int.TryParse(begin.Split('-')[0], out year);
            res.Artist.FormedYear = year;
            year = -1;
            // The end date is handled the same way, so an artist with no end date gets
            // DisbandedYear 0.
            int.TryParse(end.Split('-')[0], out year);
            res.Artist.DisbandedYear = year;
            // Only relation-lists whose target-type is Artist are read. Each relation must have
            // type and target attributes and an artist element with name and sort-name, or
            // enumeration throws.
            var mbartistq = from relart in xdoc.Element(ns + "metadata").Element(ns + "artist").Elements(ns + "relation-list")
                      where relart.Attribute("target-type").Value == "Artist"
                      select new
                      {
                          targettype = relart.Attribute("target-type").Value,
                          relations = from rel in relart.Elements(ns + "relation")
                                      select new
                                      {

                                          reltype = rel.Attribute("type").Value,
                                          artisttarget = rel.Attribute("target").Value,
                                          artisttype = (rel.Element(ns + "artist").Attribute("type") == null ? null : rel.Element(ns + "artist").Attribute("type").Value),
                                          artistname = rel.Element(ns + "artist").Element(ns + "name").Value,
                                          artistsortname = rel.Element(ns + "artist").Element(ns + "sort-name").Value,
                                          artistlifespan = rel.Element(ns + "artist").Element(ns + "life-span"),
                                          aka = (rel.Element(ns + "artist").Element(ns + "disambiguation") == null ? "" : rel.Element(ns + "artist").Element(ns + "disambiguation").Value)
                                      }
                      };

            foreach (var item in mbartistq)
            {
                foreach (var rel in item.relations)
                {
                    RelationItem relin = new RelationItem();
                    relin.ArtistName = rel.artistname;
                    // MemberOfBand maps to member-of. Another relation type counts only if the
                    // related artist's disambiguation text contains "alter-ego" in any case; for
                    // example, "Alter-Ego of X" gives an Aka relation.
                    if (rel.reltype == "MemberOfBand")
                    {
                        relin.RelationType = RelationTypes.relationTypeMemberOf;       // a group the artist is a member of
                    }
                    else
                    {
                        if (rel.aka.ToLower().IndexOf("alter-ego")>=0)
                        {
                            relin.RelationType = RelationTypes.relationTypeAka;  // their alter-egos
                        }
                        else
                        {
                            relin.RelationType = RelationTypes.relationTypeUndefined;
                        }
                    }
                    // Relations left undefined are dropped, so RelationList gets only member-of
                    // and aka entries.
                    if (relin.RelationType != RelationTypes.relationTypeUndefined)
                    {
                        res.Artist.RelationList.Add(relin);
                    }
                }
            }

            // URL relations contribute only their target address, added in reply order.
            var mburlq = from relart in xdoc.Element(ns + "metadata").Element(ns + "artist").Elements(ns + "relation-list")
                      where relart.Attribute("target-type").Value == "Url"
                      select new
                      {
                          targettype = relart.Attribute("target-type").Value,
                          relations = from rel in relart.Elements(ns + "relation")
                                      select new
                                      {
                                          reltype=rel.Attribute("type").Value,
                                          urltarget=rel.Attribute("target").Value
                                      }
                      };

            foreach (var item in mburlq)
            {
                foreach (var rel in item.relations)
                {
                    res.Artist.URLList.Add(rel.urltarget);
                }
            }
        }

        /// <summary>
        /// Relies on artistMBID already being set. Parsing is passed on only when the lfm root's
        /// status is ok; an error reply leaves res unchanged, and a root without a status attribute
        /// throws.
        /// </summary>
        public void downloadArtistInfoFromLastFM(BradevexPluginResult res)
        {
            string url = string.Format("http://ws.audioscrobbler.com/2.0/?method=artist.getinfo&mbid={0}&api_key=YOUR_LASTFM_API_KEY", HttpUtility.UrlEncode(artistMBID));
            // create an XDocument from the url
            XDocument xdoc = loadXml(url);
            if (xdoc.Root.Attribute("status").Value == "ok")
            {
                LastFmPlugin.LastFmResultParser.GetArtistInfoFromXDoc(xdoc,res);
            }
        }

        /// <summary>
        /// id is a PUID when isPUID is true, otherwise an artist MBID used as given. MusicBrainz
        /// data is written to res first, then Last.fm parsing adds to the same res. Exceptions from
        /// either download are not caught here. A PUID with no matches leaves artistMBID empty, and
        /// the MusicBrainz request is then built with an empty id.
        /// </summary>
        public string GetArtistResultByMBID(string id, bool isPUID)
        {
            BradevexPluginResult res = new BradevexPluginResult();
            res.Artist.IsEmpty = false;
            if (isPUID)
            {
                getArtistMBID(id);
            }
            else
            {
                artistMBID = id;
            }
            downloadArtistInfoByMBID(res);
            downloadArtistInfoFromLastFM(res);
            return res.toXML();
        }
        #endregion
        #region IBradevexAlbumInformationByMBID Members

        /// <summary>
        /// Candidate releases for the current album lookup. GetAlbumResultByMBID creates a new list
        /// before getReleaseMBID adds to it, so getReleaseMBID must not run first.
        /// </summary>
        List<ReleaseMBID> releasesList;
        /// <summary>
        /// Set by downloadAlbumInfoByMBID and read by downloadAlbumInfoFromAmazon, so the Amazon
        /// step has to follow the MusicBrainz step for the same release.
        /// </summary>
        string asin = string.Empty;

        /// <summary>
        /// Adds one candidate per matching track, using the first release listed for that track, so
        /// a release can appear more than once. TrackOffset comes from the offset attribute; for
        /// example, "4" gives 4, and a missing offset becomes "" and parses to 0.
        /// </summary>
        void getReleaseMBID(string PUID)
        {
            string url = string.Format(MBQueryByPUID, PUID);
            XNamespace ns = MB_NS;
            // create an XDocument from the url
            XDocument xdoc = loadXml(url);

            if (xdoc.Element(ns + "metadata").Element(ns + "track-list") != null)
            {
                // query the XML
                var q = from track in xdoc.Element(ns + "metadata").Element(ns + "track-list").Elements(ns + "track")
                        select new
                        {
                            trackid = track.Attribute("id").Value,
                            title = track.Element(ns + "title").Value,
                            duration = (string)track.Element(ns + "duration") ?? "",
                            artistid = track.Element(ns + "artist").Attribute("id").Value,
                            artistname = track.Element(ns + "artist").Element(ns + "name").Value,
                            artistsortname = (string)track.Element(ns + "artist").Element(ns + "sort-name") ?? "",
                            releaseid = track.Element(ns + "release-list").Element(ns + "release").Attribute("id").Value,
                            release = track.Element(ns + "release-list").Element(ns + "release").Element(ns + "title").Value,
                            trackno = (string)track.Element(ns + "release-list").Element(ns + "release").Element(ns + "track-list").Attribute("offset") ?? ""
                        };

                foreach (var item in q)
                {
                    ReleaseMBID rb = new ReleaseMBID();
                    rb.MBID = item.releaseid;
                    rb.Name = item.release;
                    int trackno = -1;
                    int.TryParse(item.trackno, out trackno);
                    rb.TrackOffset = trackno;
                    releasesList.Add(rb);
                }
            }
        }

        /// <summary>
        /// Fills res.Album from one release. asin is reset to empty when the release has none, so a
        /// value from an earlier lookup cannot reach the Amazon step.
        /// </summary>
        void downloadAlbumInfoByMBID(BradevexPluginResult res,string releaseMBID)
        {
            string url = string.Format(MB_GET_ALBUM_INFO, HttpUtility.UrlEncode(releaseMBID));
            XNamespace ns = MB_NS;
            // create an XDocument from the url
            XDocument xdoc = loadXml(url);

            if (xdoc.Element(ns + "metadata").Element(ns + "release").Element(ns + "asin") != null)
            {
                asin = xdoc.Element(ns + "metadata").Element(ns + "release").Element(ns + "asin").Value;
            }
            else
            {
                asin = string.Empty;
            }
            // query the XML
            string releaseTitle = xdoc.Element(ns + "metadata").Element(ns + "release").Element(ns + "title").Value;
            var q = from track in xdoc.Element(ns + "metadata").Element(ns + "release").Element(ns + "track-list").Elements(ns + "track")
                    select new
                    {                        
                        title = track.Element(ns + "title").Value,
                        duration = (string)track.Element(ns + "duration"),
                        artist = (track.Element(ns + "artist") == null ? "" : track.Element(ns + "artist").Element(ns + "name").Value),
                        artistsortname = (track.Element(ns + "artist") == null ? "" : track.Element(ns + "artist").Element(ns + "sort-name").Value),
                    };

                res.Album.IsEmpty = false;
                res.Album.Title = releaseTitle;
                // Tracks are numbered 1, 2, 3 in reply order, not from any number in the XML.
                int track_no = 1;

                foreach (var item in q)
                {
                    TrackResult tr = new TrackResult();
                    tr.Album = releaseTitle;
                    tr.CurrentTrack = track_no;
                    int duration = -1;
                    int.TryParse(item.duration, out duration);
                    // Durations are milliseconds cut to whole seconds by integer division; for
                    // example, "245600" gives 245, and a missing duration gives 0.
                    tr.Duration = duration / 1000;
                    tr.Title = item.title;
                    tr.Artist = item.artist;
                    tr.SortArtist = item.artistsortname;
                    res.Album.TrackList.Add(tr);
                    track_no++;
                }
        }

        /// <summary>
        /// Rank of the cover image chosen from Amazon: 0 none, 1 small, 2 medium, 3 large. It is
        /// reset for each album lookup and compared in downloadAlbumInfoFromLastFM so a smaller
        /// image does not replace a larger one.
        /// </summary>
        int foundPictureSize = 0;

        /// <summary>
        /// Uses only the first Amazon result for the stored asin. The counts arrive as strings, so
        /// a non-numeric disc count gives TotalCDs 0.
        /// </summary>
        void downloadAlbumInfoFromAmazon(BradevexPluginResult res)
        {
            AmazonPlugin.AmazonResult ar = new AmazonPlugin.AmazonResult();
            ar.DownloadTrackResults(this.asin,0,true);
            if (ar.results.Count>0)
            {
                AmazonPlugin.AmazonItem ai = ar.results[0];
                res.Album.Publisher = ai.Publisher;
                res.Album.ReleaseDate = ai.ReleaseDate;
                res.AlbumReviewResult.Review.Text = ai.Review;
                int tot_tracks = -1;
                int.TryParse(ai.NumberOfTracks, out tot_tracks);
                int tot_disks = -1;
                int.TryParse(ai.NumberOfDiscs, out tot_disks);
                res.Album.TotalCDs = tot_disks;
                for (int index = 0; index < res.Album.TrackList.Count; index++)
                {
                    TrackResult tr = res.Album.TrackList[index];
                    // TotalTracks is Amazon's count when present, otherwise the number of
                    // MusicBrainz tracks; for example, 12 tracks give "12".
                    if (ai.NumberOfTracks != string.Empty)
                    {
                        tr.TotalTracks = ai.NumberOfTracks;
                    }
                    else
                    {
                        tr.TotalTracks = res.Album.TrackList.Count.ToString();
                    }
                    if (tr.Artist == string.Empty)
                    {
                        tr.Artist = ai.Artist;
                    }
                }
                string urlToDownload;
                // The largest image with a non-null URL is used, and its rank is recorded for the
                // Last.fm step.
                if (ai.LargeImage.URL!=null) {
                    urlToDownload = ai.LargeImage.URL;
                    foundPictureSize = 3;
                } else if (ai.MediumImage.URL != null) {
                    urlToDownload = ai.MediumImage.URL;
                    foundPictureSize = 2;
                } else if(ai.SmallImage.URL!=null) {
                    urlToDownload = ai.SmallImage.URL;
                    foundPictureSize = 1;
                } else
                {
                    urlToDownload = string.Empty;
                }
                if (urlToDownload != string.Empty)
                {
                    // The temp file name is the last segment of the image URL. The path is passed
                    // by ref, and PictureFile is set only when the download reports success.
                    string tempImagePath = Path.GetTempPath() +
                                    (Path.GetFileName(urlToDownload));

                    if (WebUtils.GetImageFromURL(urlToDownload,
                         ref tempImagePath))
                    {
                        res.Album.PictureFile = tempImagePath;
                    }
                }
            }
        }

        /// <summary>
        /// Network or parse errors end this step quietly and keep the data gathered so far. The
        /// reply must contain lfm/album, or the reads below throw.
        /// </summary>
        void downloadAlbumInfoFromLastFM(BradevexPluginResult res, string releaseMBID)
        {
            string url = string.Format(LAST_FM_GET_ALBUM_INFO, "YOUR_LASTFM_API_KEY",HttpUtility.UrlEncode(releaseMBID));
            // create an XDocument from the url
            XDocument xdoc;
            try
            {
                xdoc = loadXml(url);
            }
            catch (Exception)
            {
                return;
            }
            // AlbumArtist is overwritten only when Last.fm supplies an artist element.
            if (xdoc.Element("lfm").Element("album").Element("artist") != null)
            {
                res.Album.AlbumArtist = xdoc.Element("lfm").Element("album").Element("artist").Value;
            }

            var q = from images in xdoc.Element("lfm").Element("album").Elements("image")
                    select new
                    {
                        size = images.Attribute("size").Value,
                        url = images.Value
                    };
            string largeURL = string.Empty, mediumURL = string.Empty, smallURL = string.Empty;
            string extralargeURL = string.Empty;
            string megaURL = string.Empty;

            // Each size keeps the last URL seen for it, and unknown size names are skipped.
            foreach (var img in q)
            {
                if (img.size == "mega")
                {
                    megaURL = img.url;
                }
                else if (img.size == "extralarge")
                {
                    extralargeURL = img.url;
                }
                else if (img.size == "large")
                {
                    largeURL = img.url;
                }
                else if (img.size == "medium")
                {
                    mediumURL = img.url;
                }
                else if (img.size == "small")
                {
                    smallURL = img.url;
                }
            }

            // Only the largest size Last.fm offers is considered, and it is used only if it
            // outranks the Amazon image. mega, extralarge and large all rank as 3: with
            // foundPictureSize 2 an extralarge URL is downloaded, but with 3 Amazon's image stays.
            // If the largest size loses, no smaller Last.fm size is tried.
            string urlToDownload = string.Empty;
            if (megaURL != string.Empty)
            {
                if (this.foundPictureSize < 3)
                {
                    urlToDownload = megaURL;
                }
            }
            else if (extralargeURL != string.Empty)
            {
                if (this.foundPictureSize < 3)
                {
                    urlToDownload = extralargeURL;
                }
            }
            else if (largeURL != string.Empty)
            {
                if (this.foundPictureSize < 3)
                {
                    urlToDownload = largeURL;
                }
            }
            else if (mediumURL != string.Empty)
            {
                if (this.foundPictureSize < 2)
                {
                    urlToDownload = mediumURL;
                }
            }
            else if (smallURL != string.Empty)
            {
                if (this.foundPictureSize < 1)
                {
                    urlToDownload = smallURL;
                }
            }

            // On success this replaces any PictureFile set by the Amazon step.
            if (urlToDownload != string.Empty)
            {
                string tempImagePath = Path.GetTempPath() +
                                        (Path.GetFileName(urlToDownload));

                if (WebUtils.GetImageFromURL(urlToDownload,
                     ref tempImagePath))
                {
                    res.Album.PictureFile = tempImagePath;
                }
            }
        }

        /// <summary>
        /// id is a PUID or a release MBID. foundPictureSize and releasesList are reset first
        /// because they hold state from earlier calls. A given MBID becomes a single candidate
        /// without a Name, which works because one candidate skips the name match.
        /// </summary>
        public string GetAlbumResultByMBID(string id, string albumName, bool isPUID, bool noDialogs)
        {
            BradevexPluginResult res = new BradevexPluginResult();
            res.Album.IsEmpty = false;
            foundPictureSize = 0;
            // do the MB part
            releasesList = new List<ReleaseMBID>();
            if (isPUID)
            {
                getReleaseMBID(id);
            }
            else
            {
                ReleaseMBID rel = new ReleaseMBID();
                rel.MBID = id;
                releasesList.Add(rel);
            }
            int selectedRelease = -1;
            // Zero candidates take the else branch, where the name loop finds nothing, so an empty
            // selection dialog can appear unless noDialogs is set.
            if (releasesList.Count == 1) {
                selectedRelease = 0;
            }
            else {
                for (int index = 0; index < releasesList.Count; index++)
                {
                    ReleaseMBID item = releasesList[index];
                    string itemname = item.Name.ToLower();
                    // The match ignores case and takes the first equal name; for example,
                    // albumName "Greatest Hits" matches "greatest hits". Both albumName and each
                    // candidate's Name must be non-null.
                    if (itemname == albumName.ToLower())
                    {
                        selectedRelease = index;
                        break;
                    }
                }
                // With noDialogs set the lookup gives up and selectedRelease stays -1. The user's
                // choice counts only on OK, and the form is disposed on both outcomes.
                if (selectedRelease == -1 && !noDialogs)
                {
                    SelectReleaseForm form = new SelectReleaseForm();
                    form.populate(releasesList);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        selectedRelease = form.selectedIndex();
                    }
                    form.Dispose();
                }
            }
            if (selectedRelease > -1)
            {
                ReleaseMBID item = releasesList[selectedRelease];
                downloadAlbumInfoByMBID(res, item.MBID);
                // Amazon is queried only when MusicBrainz gave an ASIN. Last.fm runs last so it
                // can compare its images against foundPictureSize.
                if (asin != string.Empty)
                {
                    downloadAlbumInfoFromAmazon(res);
                }
                downloadAlbumInfoFromLastFM(res, item.MBID);
            }

            return res.toXML();
        }
        #endregion
    }
}
