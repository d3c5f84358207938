/*
 * Holds what a plug-in hands back: artist, album, review and search-result sections as public
 * fields. Each is made non-null at construction, so XmlSerializer writes every section even when a
 * plug-in fills only one. ArtistResult.MergeWithArtistInformation folds several services' answers
 * into one artist in call order: the first non-empty or non-zero value of each field is kept,
 * lists are appended, and a picture is downloaded to the temp folder only once.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Imploded.APIs.APIBase.Audio;

namespace RenbeZo
{
    /// <summary>
    /// What a plug-in hands back to the host, as the XML of toXML().
    /// </summary>
    public class BradevexPluginResult
    {
        public ArtistResult Artist = new ArtistResult();
        public AlbumResult Album = new AlbumResult();
        public AlbumReviewResult AlbumReviewResult = new AlbumReviewResult();
        public SearchResults SearchResults = new SearchResults();

        public string toXML()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(BradevexPluginResult));
            using (StringWriter writer = new StringWriter())
            {
                // A StringWriter reports UTF-16, so the XML declaration names utf-16.
                serializer.Serialize(writer, this);
                return writer.ToString();
            }
        }
    }

    public class ArtistResult
    {
        /// <summary>
        /// Cleared only by a merge that sees an ID, a URL or a picture URL; members, similar
        /// artists or years alone leave it true.
        /// </summary>
        public bool IsEmpty = true;
        public string IsGroup = string.Empty;
        /// <summary>
        /// Zero stands for unknown here and in DisbandedYear, so a later source can still fill a
        /// year an earlier one left at 0.
        /// </summary>
        public int FormedYear;
        public int DisbandedYear;
        public List<RelationItem> RelationList = new List<RelationItem>();
        public List<string> URLList = new List<string>();
        public string PictureFile = string.Empty;
        public string MusicBrainzArtistID = string.Empty;

        /// <summary>
        /// Adds what one web service knows of the artist. A value the result already has is kept,
        /// so the source merged first wins; list entries are added. An artist the service knows
        /// makes the result non-empty.
        /// </summary>
        public void MergeWithArtistInformation(ArtistInformation info)
        {
            if (info.MusicBrainzArtistID != string.Empty || info.URLs.Count > 0 || info.PictureURL != string.Empty)
            {
                IsEmpty = false;
            }
            if (MusicBrainzArtistID == string.Empty)
            {
                MusicBrainzArtistID = info.MusicBrainzArtistID;
            }
            if (IsGroup == string.Empty)
            {
                IsGroup = info.IsGroup;
            }
            if (FormedYear == 0)
            {
                FormedYear = info.FormedYear;
            }
            if (DisbandedYear == 0)
            {
                DisbandedYear = info.DisbandedYear;
            }
            // URLs are appended as they come, without removing duplicates.
            URLList.AddRange(info.URLs);
            // For each source, its similar artists go before its members in RelationList.
            foreach (string similar in info.SimilarArtists)
            {
                RelationList.Add(new RelationItem(similar, RelationTypes.relationTypeSimilarArtists));
            }
            foreach (string member in info.Members)
            {
                RelationList.Add(new RelationItem(member, RelationTypes.relationTypeGroupMembers));
            }
            // The first source whose picture downloads wins; a failed download leaves PictureFile
            // empty, so a later source can still try.
            if (PictureFile == string.Empty && info.PictureURL != string.Empty)
            {
                // Saved under the URL's file name in the temp folder, e.g. a URL ending in
                // /img/lanterns.jpg gives the temp path followed by lanterns.jpg.
                string tempImagePath = Path.GetTempPath() + Path.GetFileName(info.PictureURL);
                if (WebUtils.GetImageFromURL(info.PictureURL, ref tempImagePath))
                {
                    PictureFile = tempImagePath;
                }
            }
        }
    }

    public class AlbumResult
    {
        public bool IsEmpty = true;
        public string Title = string.Empty;
        public string AlbumArtist = string.Empty;
        public string Publisher = string.Empty;
        public string ReleaseDate = string.Empty;
        public int TotalCDs;
        public string PictureFile = string.Empty;
        public List<TrackResult> TrackList = new List<TrackResult>();
    }

    public class TrackResult
    {
        public string Album = string.Empty;
        public string Title = string.Empty;
        public string Artist = string.Empty;
        public string SortArtist = string.Empty;
        public int CurrentTrack;
        public int Duration;
        public string TotalTracks = string.Empty;
    }

    public class AlbumReviewResult
    {
        public ReviewResult Review = new ReviewResult();
    }

    public class ReviewResult
    {
        public string Text = string.Empty;
    }

    public class SearchResults
    {
        public List<SearchResultItem> ResultList = new List<SearchResultItem>();
    }

    public class SearchResultItem
    {
        public string Title = string.Empty;
        public string ID = string.Empty;
        /// <summary>
        /// The host passes ID and Details back unchanged to GetArtistResult when the user picks
        /// this item.
        /// </summary>
        public string Details = string.Empty;
    }
}
