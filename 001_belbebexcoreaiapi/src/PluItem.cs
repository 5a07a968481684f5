/*
 * Code-and-name pair passed in lists to IPluAi.PreLearn. Equality and hashing use both strings,
 * and Clone and the copy constructor duplicate them, so a copy compares equal to its source.
 */
namespace belbebex.core.ai.api
{
    /// <summary>
    /// PLU item.
    /// </summary>
    public class PluItem
    {
        private string _code = string.Empty;
        private string _name = string.Empty;

        public PluItem() { }

        public PluItem(PluItem other) : this()
        {
            _code = other._code;
            _name = other._name;
        }

        public PluItem Clone()
        {
            return new PluItem(this);
        }

        /// <summary>
        /// PLU code.
        /// </summary>
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// PLU name.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        #region Equals and GetHashCode implementation

        public override bool Equals(object other)
        {
            return Equals(other as PluItem);
        }

        protected bool Equals(PluItem other)
        {
            if (other == null)
                return false;
            if (ReferenceEquals(other, this))
                return true;
            // Ordinal string comparison; a null Code and an empty Code are not equal.
            return Code == other.Code && Name == other.Name;
        }

        public override int GetHashCode()
        {
            // Empty strings add nothing, so an item with both fields empty hashes to 1, and one
            // with Code "A" and an empty Name hashes to 1 ^ "A".GetHashCode().
            int hash = 1;

            if (Code.Length != 0)
                hash ^= Code.GetHashCode();
            if (Name.Length != 0)
                hash ^= Name.GetHashCode();

            return hash;
        }

        #endregion

        /// <summary>
        /// Create a <see cref="PluItem"/>.
        /// </summary>
        /// <param name="pluCode">PLU code.</param>
        /// <param name="pluName">PLU name.</param>
        public static PluItem Create(string pluCode, string pluName)
        {
            // The arguments are stored as given, including null, and replace the empty-string
            // defaults.
            return new PluItem { Code = pluCode, Name = pluName };
        }
    }
}
