/*
 * Holds an artist name paired with an integer relation kind, and a table of integer codes for
 * those kinds. RelationType is a plain int, so nothing checks that a stored value is one of the
 * RelationTypes codes.
 */
namespace RenbeZo
{
    public class RelationItem
    {
		string artistName; 
		int relationType;

        /// <summary>
        /// Leaves the name null and the type 0, which equals relationTypeUndefined.
        /// </summary>
        public RelationItem()
        {
        }

        public RelationItem(string name, int type)
        {
            artistName = name;
            relationType = type;
        }

        public string ArtistName
        {
            get { return artistName; }
            set { artistName = value; }
        }

        public int RelationType
        {
            get { return relationType; }
            set { relationType = value; }
        }
	}

    public static class RelationTypes
    {
        public const int relationTypeUndefined = 0;
        public const int relationTypeSimilarArtists = 1;
        public const int relationTypeInfluencedBy = 2;
        public const int relationTypeFollowers = 3;
        public const int relationTypeSeeAlso = 4;
        public const int relationTypePerformedSongsBy = 5;
        public const int relationTypeGroupMembers = 6;
        public const int relationTypeMemberOf = 7;
        /// <summary>
        /// Breaks the sequence; codes 8 to 98 have no constant here.
        /// </summary>
        public const int relationTypeAka = 99;
    }
}
