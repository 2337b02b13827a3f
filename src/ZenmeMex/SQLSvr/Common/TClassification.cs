/*
 * Holds a statement's classification as a value: a type plus a title and a description. The
 * constructors and setters turn null into an empty string, so the title and description are never
 * null. Equality compares all three fields, and the operators handle the reference and null cases
 * before routing to Equals.
 */
namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// The classification of a SQL statement: its class, a short title and a description.
    /// </summary>
    public class TClassification
    {
        private TClassificationType FType;
        private string FTitle;
        private string FDescription;

        public TClassification()
        {
            FTitle = string.Empty;
            FDescription = string.Empty;
        }

        public TClassification(TClassificationType aType, string aTitle, string aDescription)
        {
            FType = aType;
            FTitle = aTitle ?? string.Empty;
            FDescription = aDescription ?? string.Empty;
        }

        public TClassificationType Type
        {
            get { return FType; }
            set { FType = value; }
        }

        public string Title
        {
            get { return FTitle; }
            set { FTitle = value ?? string.Empty; }
        }

        public string Description
        {
            get { return FDescription; }
            set { FDescription = value ?? string.Empty; }
        }

        public override bool Equals(object obj)
        {
            TClassification lOther = obj as TClassification;
            return lOther != null && lOther.FType == FType && lOther.FTitle == FTitle && lOther.FDescription == FDescription;
        }

        public override int GetHashCode()
        {
            // The description is left out of the hash, but objects that are equal under Equals
            // share type and title, so they still hash alike. Title is never null, so its hash
            // call cannot throw.
            return FType.GetHashCode() ^ FTitle.GetHashCode();
        }

        public static bool operator ==(TClassification a, TClassification b)
        {
            // The same reference, including both sides null, is equal. Exactly one null is
            // unequal, so Equals is only reached with a non-null a.
            if (object.ReferenceEquals(a, b)) return true;
            if (object.ReferenceEquals(a, null) || object.ReferenceEquals(b, null)) return false;
            return a.Equals(b);
        }

        public static bool operator !=(TClassification a, TClassification b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            return FTitle;
        }
    }
}
