/*
 * Result row for one matched PLU: code, name, sale and lock flags, an icon list and a session ID.
 * Clone deep-copies the icon list through the copy constructor. Equals compares every field and
 * checks the icons element by element in order, while GetHashCode mixes the same fields so that
 * equal objects hash alike. The two Create overloads fill different fields: one sets the flags and
 * icons, the other only the code and session ID.
 */
namespace belbebex.core.ai.api
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Indicate the PLU match status.
    /// </summary>
    public class PluMatchInfo
    {
        private string _code = string.Empty;
        private string _name = string.Empty;
        private bool _isSale;
        private bool _isLock;
        /// <summary>
        /// Starts null, unlike the string fields, which start empty.
        /// </summary>
        private List<string> _iconList;
        private string _sessionId = string.Empty;

        public PluMatchInfo() { }

        public PluMatchInfo(PluMatchInfo other) : this()
        {
            _code = other._code;
            _name = other._name;
            _isSale = other._isSale;
            _isLock = other._isLock;
            // The copy gets its own list, so changing the clone's icons leaves the source's
            // untouched; a null source list becomes an empty list, so the clone no longer equals
            // the source under IconListEquals.
            _iconList = other._iconList != null ? new List<string>(other._iconList) : new List<string>();
            _sessionId = other._sessionId;
        }

        public PluMatchInfo Clone()
        {
            return new PluMatchInfo(this);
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

        public bool IsSale
        {
            get { return _isSale; }
            set { _isSale = value; }
        }

        /// <summary>
        /// <c>true</c> if the PLU item is locked for sale.
        /// </summary>
        public bool IsLock
        {
            get { return _isLock; }
            set { _isLock = value; }
        }

        public List<string> IconList
        {
            get { return _iconList; }
            set { _iconList = value; }
        }

        /// <summary>
        /// Session ID.
        /// </summary>
        public string SessionId
        {
            get { return _sessionId; }
            set { _sessionId = value; }
        }

        #region Equals and GetHashCode implementation

        public override bool Equals(object other)
        {
            return Equals(other as PluMatchInfo);
        }

        protected bool Equals(PluMatchInfo other)
        {
            if (other == null)
                return false;
            if (ReferenceEquals(other, this))
                return true;
            return Code == other.Code
                && Name == other.Name
                && IsSale == other.IsSale
                && IsLock == other.IsLock
                && IconListEquals(IconList, other.IconList)
                && SessionId == other.SessionId;
        }

        private static bool IconListEquals(List<string> a, List<string> b)
        {
            // Two null lists are equal; null against any list, even an empty one, is not.
            if (a == null || b == null)
                return a == b;
            // SequenceEqual compares in order with the default string comparer, so ["a","b"]
            // differs from ["b","a"].
            return a.SequenceEqual(b);
        }

        public override int GetHashCode()
        {
            int hash = 1;

            if (Code.Length != 0)
                hash ^= Code.GetHashCode();
            if (Name.Length != 0)
                hash ^= Name.GetHashCode();
            // The flags are XORed in every time; true contributes 1 and false 0.
            hash ^= IsSale.GetHashCode();
            hash ^= IsLock.GetHashCode();
            // The icons are folded in by multiplying by 31, so order matters: from hash h, icons
            // "a" then "b" give (h*31+ha)*31+hb, and a null entry adds 0.
            if (IconList != null)
                foreach (string icon in IconList)
                    hash = hash * 31 + (icon == null ? 0 : icon.GetHashCode());
            if (SessionId.Length != 0)
                hash ^= SessionId.GetHashCode();

            return hash;
        }
        #endregion


        /// <summary>
        /// Create a <see cref="PluMatchInfo"/> used for <see cref="IPluAi.Mark"/> API.
        /// </summary>
        /// <param name="code">PLU code.</param>
        /// <param name="name">PLU name.</param>
        /// <param name="isLock">Lock status.</param>
        public static PluMatchInfo Create(string code, string name, bool isSale, bool isLock, List<string> iconList)
        {
            // The session ID keeps its empty default here.
            return new PluMatchInfo { Code = code, Name = name, IsSale = isSale, IsLock = isLock, IconList = iconList };
        }

        /// <summary>
        /// Create a <see cref="PluMatchInfo"/> used for <see cref="IPluAi.Discard"/> API.
        /// </summary>
        /// <param name="code">PLU code.</param>
        /// <param name="sessionId">Session ID.</param>
        public static PluMatchInfo Create(string code, string sessionId = null)
        {
            // Null and empty session IDs both become empty, so the field is never null; Name, the
            // flags and IconList keep their defaults, which leaves IconList null.
            return new PluMatchInfo { Code = code, SessionId = string.IsNullOrEmpty(sessionId) ? string.Empty : sessionId };
        }
    }
}
