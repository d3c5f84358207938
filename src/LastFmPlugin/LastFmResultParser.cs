/*
 * Turns a Last.fm artist.getinfo reply into artist fields on a plug-in result. The single static
 * method reads lfm/artist once, appends the page URL and similar artists to the lists already in
 * the result, then ranks images by their size attribute rather than document order, and downloads
 * only the winner.
 */
using System;
using System.IO;
using System.Xml.Linq;

using RenbeZo;

namespace LastFmPlugin
{
    public static class LastFmResultParser
    {
        /// <summary>
        /// Image sizes from the smallest to the largest.
        /// </summary>
        static readonly string[] ImageSizes = { "small", "medium", "large", "extralarge", "mega" };

        /// <summary>
        /// Adds lfm/artist of an artist.getinfo reply to the result: its page URL, its similar
        /// artists as relations and its largest image, downloaded into PictureFile.
        /// </summary>
        public static void GetArtistInfoFromXDoc(XDocument xdoc, BradevexPluginResult res)
        {
            // A reply without lfm or lfm/artist throws NullReferenceException here.
            XElement artist = xdoc.Element("lfm").Element("artist");
            if (artist.Element("url") != null)
            {
                res.Artist.URLList.Add(artist.Element("url").Value);
            }
            if (artist.Element("similar") != null)
            {
                foreach (XElement similar in artist.Element("similar").Elements("artist"))
                {
                    // A similar artist without a name element throws.
                    res.Artist.RelationList.Add(new RelationItem(similar.Element("name").Value, RelationTypes.relationTypeSimilarArtists));
                }
            }
            string largestURL = string.Empty;
            int largestSize = -1;
            foreach (XElement image in artist.Elements("image"))
            {
                // An unknown or missing size gives -1, which never beats the starting -1. Example:
                // small, extralarge, medium yields ranks 0, 3 and 1, so extralarge wins. On equal
                // ranks the first one is kept.
                int size = Array.IndexOf(ImageSizes, (string)image.Attribute("size"));
                if (size > largestSize && image.Value != string.Empty)
                {
                    largestSize = size;
                    largestURL = image.Value;
                }
            }
            if (largestURL != string.Empty)
            {
                string tempImagePath = Path.GetTempPath() + Path.GetFileName(largestURL);
                // PictureFile is set only when the download reports success, using the path as it
                // stands after the call.
                if (WebUtils.GetImageFromURL(largestURL, ref tempImagePath))
                {
                    res.Artist.PictureFile = tempImagePath;
                }
            }
        }
    }
}
