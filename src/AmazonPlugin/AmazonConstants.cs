/*
 * Holds the fixed text used to build Amazon e-commerce web service request URLs and to name
 * elements in their XML replies. It also declares two small structs that carry image and track
 * data read from those replies. Nothing here performs a request.
 */
using System;

using System.Web;

namespace AmazonPlugin
{
    public static class AmazonConstants
    {
        /// <summary>
        /// Element names expected in the service's XML reply, kept as exact text including case and
        /// the space in ATTR_ALBUM_DESCRIPTION.
        /// </summary>
        public const string ATTR_ASIN = "ASIN";
        public const string ATTR_DETAILED_PAGE_URL = "DetailPageURL";
        public const string ATTR_ITEM_ATTRIBUTES = "ItemAttributes";
        public const string ATTR_SMALL_IMAGE = "SmallImage";
        public const string ATTR_MEDIUM_IMAGE = "MediumImage";
        public const string ATTR_LARGE_IMAGE = "LargeImage";
        public const string ATTR_IMAGE_URL = "URL";
        public const string ATTR_IMAGE_WIDTH = "Width";
        public const string ATTR_IMAGE_HEIGHT = "Height";
        public const string ATTR_ARTIST = "Artist";
        public const string ATTR_TITLE = "Title";
        public const string ATTR_RELEASE_DATE = "ReleaseDate";
        public const string ATTR_NUMBER_OF_DISCS = "NumberOfDiscs";
        public const string ATTR_NUMBER_OF_TRACKS = "NumberOfTracks";
        public const string ATTR_LABEL = "Label";
        public const string ATTR_EDITORIAL_REVIEWS = "EditorialReviews";
        public const string ATTR_EDITORIAL_REVIEW = "EditorialReview";
        public const string ATTR_SOURCE = "Source";
        public const string ATTR_ALBUM_DESCRIPTION = "Album Description";
        public const string ATTR_CONTENT = "Content";
        private const string SERVICE_TAG = "Service=AWSECommerceService&";

        public const string BASE_URL_US = "ecs.amazonaws.com";
        public const string BASE_URL_UK = "ecs.amazonaws.co.uk";
        public const string BASE_URL_DE = "ecs.amazonaws.de";
        public const string BASE_URL_JP = "ecs.amazonaws.jp";
        public const string BASE_URL_FR = "ecs.amazonaws.fr";
        public const string BASE_URL_CA = "ecs.amazonaws.ca";

        /// <summary>
        /// Complete name=value pairs meant for the {1} slot of the search query strings, which is
        /// the last part and has no trailing '&amp;'.
        /// </summary>
        public const string SEARCH_INDEX_MUSIC = "SearchIndex=Music";
        public const string SEARCH_INDEX_CLASSICAL = "SearchIndex=Classical";
        public const string AWS_ACCESS_KEY_ID = "YOUR_AWS_ACCESS_KEY_ID";
        public const string AWS_SECRET_KEY = "YOUR_AWS_SECRET_KEY";
        private const string ACCESSKEY_ID = "AWSAccessKeyId=YOUR_AWS_ACCESS_KEY_ID&";
        private const string OPERATION_ITEM_LOOKUP = "&Operation=ItemLookup";
        private const string OPERATION = "Operation=ItemSearch&";
        private const string KEYWORDS = "Keywords={0}&";
        private const string RESPONSE_GROUP = "ResponseGroup=Medium&";
        private const string VERSION = "Version=2009-03-31&";
        private const string ITEM_PAGE = "ItemPage={2}&";
        private const string RESPONSE_GROUP_TRACKS = "&ResponseGroup=Tracks";
        private const string RESPONSE_GROUP_TRACKS_DETAIL = "&ResponseGroup=Tracks,Medium";

        public const string BASE_URL =
           "http://{0}/onca/xml";

        /// <summary>
        /// Format arguments are {0} keywords, {1} a search-index pair such as SEARCH_INDEX_MUSIC,
        /// and {2} the result page. ItemPage comes before Version in the text even though its index
        /// is 2. For example, {0}=abba, {1}=SearchIndex=Music and {2}=1 end with
        /// ItemPage=1&amp;Version=...&amp;SearchIndex=Music.
        /// </summary>
        public const string AMAZON_QUERYSTRING =
            "AWSAccessKeyId=YOUR_AWS_ACCESS_KEY_ID&" +
            "Keywords={0}&" +
            "Operation=ItemSearch&" +
            "ResponseGroup=Medium&" +
            "Service=AWSECommerceService&" +
            "ItemPage={2}&" +
            "Version=2009-03-31&" +
            "{1}";

        /// <summary>
        /// The same text as AMAZON_QUERYSTRING without the access-key pair, so the same three
        /// format arguments apply.
        /// </summary>
        public const string AMAZON_QUERYSTRING_SIGNED =
            "Keywords={0}&" +
            "Operation=ItemSearch&" +
            "ResponseGroup=Medium&" +
            "Service=AWSECommerceService&" +
            "ItemPage={2}&" +
            "Version=2009-03-31&" +
            "{1}";

        /// <summary>
        /// Item lookup by id: {0} takes one ASIN and asks only for the Tracks response group.
        /// </summary>
        public const string AMAZON_TRACK_QUERYSTRING =
            "Service=AWSECommerceService&" +
            "&Operation=ItemLookup&ItemId={0}&ResponseGroup=Tracks";

        /// <summary>
        /// Like AMAZON_TRACK_QUERYSTRING but also requests the Medium response group, so item
        /// details come back with the track list.
        /// </summary>
        public const string AMAZON_TRACK_QUERYSTRING_DETAIL =
            "Service=AWSECommerceService&" +
            "&Operation=ItemLookup&ItemId={0}&ResponseGroup=Tracks,Medium";


    }

    /// <summary>
    /// One image entry; URL stays null when that image size is absent, and callers test for null to
    /// choose a size.
    /// </summary>
    public struct AmazonImage
    {
        public string URL;
        public Int32 Width;
        public Int32 Height;
    }

    /// <summary>
    /// Track number within its disc, so Disc and Track together place a track on a multi-disc
    /// release.
    /// </summary>
    public struct AmazonTrack
    {
        public Int32 Disc;
        public Int32 Track;
        public string Title;
    }

}
