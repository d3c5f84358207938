/*
 * Looks an ASIN up through the Amazon product API and turns each Item of the XML reply into an
 * AmazonItem with artist, label, release date, disc and track counts, the album description and
 * three images. DownloadTrackResults builds the request URL with SignQuery, loads it, and reads it
 * through Child, Text and Image. These helpers match elements by local name in any namespace and
 * give null, empty or a blank image where the reply lacks a part, so a sparse reply does not throw
 * while it is read. Items pile up in results across calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace AmazonPlugin
{
    /// <summary>
    /// One Items/Item of an Amazon reply. A string that the reply lacks stays empty.
    /// </summary>
    public class AmazonItem
    {
        public string Artist = string.Empty;
        public string Publisher = string.Empty;
        public string ReleaseDate = string.Empty;
        public string NumberOfDiscs = string.Empty;
        public string NumberOfTracks = string.Empty;
        public string Review = string.Empty;
        /// <summary>
        /// DownloadTrackResults always sets these three, to a new AmazonImage even when the reply
        /// has no such image.
        /// </summary>
        public AmazonImage SmallImage;
        public AmazonImage MediumImage;
        public AmazonImage LargeImage;
    }

    public class AmazonResult
    {
        /// <summary>
        /// Never cleared, so a second DownloadTrackResults call appends its items after those of
        /// the first call.
        /// </summary>
        public List<AmazonItem> results = new List<AmazonItem>();

        /// <summary>
        /// Looks the ASIN up on the US store and adds each item of the reply to results.
        /// </summary>
        public void DownloadTrackResults(string asin, int page, bool detail)
        {
            string query = string.Format(detail ? AmazonConstants.AMAZON_TRACK_QUERYSTRING_DETAIL :
                AmazonConstants.AMAZON_TRACK_QUERYSTRING, asin);
            // The timestamp is the current UTC time, so each call signs a different query.
            string url = string.Format(AmazonConstants.BASE_URL, AmazonConstants.BASE_URL_US) + "?" +
                SignQuery(AmazonConstants.BASE_URL_US, query, DateTime.UtcNow);
            // Loads over the network with no catch, so a failed request or an unreadable reply
            // throws before any item of it is added.
            XDocument xdoc = XDocument.Load(url);
            foreach (XElement item in xdoc.Descendants().Where(e => e.Name.LocalName == "Item"))
            {
                XElement attributes = Child(item, AmazonConstants.ATTR_ITEM_ATTRIBUTES);
                AmazonItem ai = new AmazonItem();
                ai.Artist = Text(attributes, AmazonConstants.ATTR_ARTIST);
                ai.Publisher = Text(attributes, AmazonConstants.ATTR_LABEL);
                ai.ReleaseDate = Text(attributes, AmazonConstants.ATTR_RELEASE_DATE);
                ai.NumberOfDiscs = Text(attributes, AmazonConstants.ATTR_NUMBER_OF_DISCS);
                ai.NumberOfTracks = Text(attributes, AmazonConstants.ATTR_NUMBER_OF_TRACKS);
                XElement reviews = Child(item, AmazonConstants.ATTR_EDITORIAL_REVIEWS);
                if (reviews != null)
                {
                    foreach (XElement review in reviews.Elements().Where(e => e.Name.LocalName == AmazonConstants.ATTR_EDITORIAL_REVIEW))
                    {
                        // Only a review whose Source is the album description counts; if several
                        // are, the last one read wins.
                        if (Text(review, AmazonConstants.ATTR_SOURCE) == AmazonConstants.ATTR_ALBUM_DESCRIPTION)
                        {
                            ai.Review = Text(review, AmazonConstants.ATTR_CONTENT);
                        }
                    }
                }
                ai.SmallImage = Image(Child(item, AmazonConstants.ATTR_SMALL_IMAGE));
                ai.MediumImage = Image(Child(item, AmazonConstants.ATTR_MEDIUM_IMAGE));
                ai.LargeImage = Image(Child(item, AmazonConstants.ATTR_LARGE_IMAGE));
                results.Add(ai);
            }
        }

        /// <summary>
        /// Signs a query as the product API wants it: the access key and timestamp are added, the
        /// empty parameter is dropped, the rest sorted and encoded, and the HMAC-SHA256 of
        /// "GET\nhost\n/onca/xml\nquery" appended as Signature.
        /// </summary>
        public static string SignQuery(string host, string query, DateTime timestamp)
        {
            // Ordinal order compares character codes, so capitals sort before lower case, e.g.
            // AWSAccessKeyId, ItemId, Operation, ResponseGroup, Service, Timestamp.
            SortedDictionary<string, string> parameters = new SortedDictionary<string, string>(StringComparer.Ordinal);
            foreach (string pair in query.Split('&').Where(p => p != string.Empty))
            {
                // Split at the first '=' only, so a value may hold '='; a name without one gets an
                // empty value, and a repeated name keeps its last value.
                string[] nameValue = pair.Split(new[] { '=' }, 2);
                parameters[nameValue[0]] = nameValue.Length > 1 ? nameValue[1] : string.Empty;
            }
            // Set after parsing, so they replace any parameter of the same name in query.
            parameters["AWSAccessKeyId"] = AmazonConstants.AWS_ACCESS_KEY_ID;
            // Formats the value as given without converting it, so the caller must pass UTC, e.g.
            // 2009-03-31 12:00 gives 2009-03-31T12:00:00Z.
            parameters["Timestamp"] = timestamp.ToString("yyyy-MM-ddTHH:mm:ssZ");
            string canonical = string.Join("&", parameters.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value)));
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(AmazonConstants.AWS_SECRET_KEY)))
            {
                byte[] signature = hmac.ComputeHash(Encoding.UTF8.GetBytes("GET\n" + host + "\n/onca/xml\n" + canonical));
                // The signature is added after the sorted string, so it is not part of what is
                // signed; escaping turns the '+', '/' and '=' of base64 into %2B, %2F and %3D.
                return canonical + "&Signature=" + Uri.EscapeDataString(Convert.ToBase64String(signature));
            }
        }

        static XElement Child(XElement parent, string name)
        {
            return parent == null ? null : parent.Elements().FirstOrDefault(e => e.Name.LocalName == name);
        }

        static string Text(XElement parent, string name)
        {
            XElement child = Child(parent, name);
            return child == null ? string.Empty : child.Value;
        }

        static AmazonImage Image(XElement image)
        {
            AmazonImage ai = new AmazonImage();
            if (image != null)
            {
                ai.URL = Text(image, AmazonConstants.ATTR_IMAGE_URL);
                // On a missing or non-numeric value TryParse writes 0 into the field.
                int.TryParse(Text(image, AmazonConstants.ATTR_IMAGE_WIDTH), out ai.Width);
                int.TryParse(Text(image, AmazonConstants.ATTR_IMAGE_HEIGHT), out ai.Height);
            }
            return ai;
        }
    }
}
