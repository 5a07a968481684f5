using System;
using System.Collections.Generic;
using System.Linq;

namespace belbebex.core.security.crypto.password
{
    /// <summary>
    /// A <see cref="DelegatingPasswordEncoder"/> that determines the <see cref="IPasswordEncoder"/> to use by the id
    /// stored in front of the encoded password.
    /// </summary>
    /// <remarks>
    /// The mapping of IDs to password encoders. It was made with consideration of refactoring password encoding approach.
    /// The encoded password consists of id of password encoder and encoded input value. Prefix and suffix of id could be changed via 
    /// parameters. The <see cref="Matches(string, string)"/> method of <see cref="DelegatingPasswordEncoder"/> calls Matches of the encoder
    /// mapped to the id, passing the encoded value without the prefixed id. If there is no encoder mapped for the id,
    /// the <see cref="DefaultPasswordEncoderForMatches"/> is called with the whole prefixed encoded password.
    /// </remarks>
    public class DelegatingPasswordEncoder : IPasswordEncoder
    {
        private const string DEFAULT_ID_PREFIX = "{";
        private const string DEFAULT_ID_SUFFIX = "}";
        
        private readonly string _idPrefix;
        private readonly string _idSuffix;
        private readonly string _idForEncode;
        private readonly IPasswordEncoder _passwordEncoderForEncode;
        private readonly Dictionary<string, IPasswordEncoder> _idToPasswordEncoder;
        private IPasswordEncoder _defaultPasswordEncoderForMatches;

        public DelegatingPasswordEncoder(string idForEncode, 
                                        Dictionary<string, IPasswordEncoder> idToPasswordEncoder, 
                                        string idPrefix = DEFAULT_ID_PREFIX, 
                                        string idSuffix = DEFAULT_ID_SUFFIX)
		{
            if (idForEncode == null) throw new ArgumentNullException(nameof(idForEncode));
			// The prefix may be empty but not null. The suffix must be non-empty because it ends
			// the id.
			if (idPrefix == null) throw new ArgumentNullException(nameof(idPrefix));
			if (idSuffix == null || string.IsNullOrEmpty(idSuffix)) throw new ArgumentException(nameof(idSuffix));
			// If the prefix contained the suffix, the suffix search, which starts at index 0,
			// would stop inside the prefix.
			if (idPrefix.Contains(idSuffix)) throw new ArgumentException("idPrefix " + idPrefix + " cannot contain idSuffix " + idSuffix);
            if (!idToPasswordEncoder.ContainsKey(idForEncode)) throw new ArgumentException("idForEncode " + idForEncode + "is not found in idToPasswordEncoder " + idToPasswordEncoder);

            // Ids may not contain the prefix or suffix, because the id is found again by searching
            // for those strings.
            foreach (var id in idToPasswordEncoder.Keys)
			{
				if (id == null) continue;
				if (!string.IsNullOrEmpty(idPrefix) && id.Contains(idPrefix)) throw new ArgumentException("id " + id + " cannot contain " + idPrefix);
				if (id.Contains(idSuffix)) throw new ArgumentException("id " + id + " cannot contain " + idSuffix);
			}
			this._idForEncode = idForEncode;
			this._passwordEncoderForEncode = idToPasswordEncoder[idForEncode];
			// The dictionary is copied, so later changes to the caller's dictionary have no
			// effect.
			this._idToPasswordEncoder = new Dictionary<string, IPasswordEncoder>(idToPasswordEncoder);
			this._idPrefix = idPrefix;
			this._idSuffix = idSuffix;
            // By default an unknown id throws instead of returning false.
            this._defaultPasswordEncoderForMatches = new UnmappedIdPasswordEncoder(_idPrefix, _idSuffix);
		}

        public IPasswordEncoder DefaultPasswordEncoderForMatches
        {
            set
            {
                if (value == null) throw new ArgumentException("DefaultPasswordEncoderForMatches cannot be null");
                _defaultPasswordEncoderForMatches = value;
            }
        }

        public string Encode(string rawPassword)
        {
            // With id "MD5" and the default braces, the output is "{MD5}" followed by the
            // delegate's result.
            return _idPrefix + _idForEncode + _idSuffix + _passwordEncoderForEncode.Encode(rawPassword);
        }

        public bool Matches(string rawPassword, string prefixEncodedPassword)
        {
            // Two nulls count as a match. A single null goes on to the id lookup.
            if (rawPassword == null && prefixEncodedPassword == null) return true;

            string id = ExtractId(prefixEncodedPassword, _idPrefix, _idSuffix);

            IPasswordEncoder delegateDao = null;
            if (id != null)
            {
                _idToPasswordEncoder.TryGetValue(id, out delegateDao);
            }

            if (delegateDao == null)
            {
                // The fallback receives the whole stored string, prefix included.
                return _defaultPasswordEncoderForMatches.Matches(rawPassword, prefixEncodedPassword);
            }

            // Only the text after the first suffix goes to the delegate, so "{noop}pw" passes
            // "pw".
            string encodedPassword = ExtractEncodedPassword(prefixEncodedPassword);
            return delegateDao.Matches(rawPassword, encodedPassword);
        }

        private string ExtractEncodedPassword(string prefixEncodedPassword)
        {
            // The search starts at 0. Because the prefix cannot contain the suffix, the first hit
            // is the one that closed the id.
            int start = prefixEncodedPassword.IndexOf(_idSuffix, StringComparison.Ordinal);
            return prefixEncodedPassword.Substring(start + _idSuffix.Length);
        }

		/// <summary>
		/// Extracts the id that identifies the <see cref="IPasswordEncoder"/> from the prefixed encoded password.
		/// </summary>
		/// <param name="prefixEncodedPassword"> the prefixed encoded password to parse</param>
		/// <param name="idPrefix">prefix of id that identifies the password encoder to use</param>
		/// <param name="idSuffix">suffix of id that identifies the password encoder to use</param>
		/// <returns>the id or null if no id could be found</returns>
		private static string ExtractId(string prefixEncodedPassword, string idPrefix, string idSuffix)
		{
			if (prefixEncodedPassword == null) return null;

			// The prefix must sit at position 0, otherwise there is no id. With an empty prefix
			// the id is everything before the first suffix.
			int start = prefixEncodedPassword.IndexOf(idPrefix, StringComparison.Ordinal);
			if (start != 0) {
				return null;
			}
			int end = prefixEncodedPassword.IndexOf(idSuffix, start, StringComparison.Ordinal);
			if (end < 0) {
				return null;
			}
			// For "{MD5}abc", the suffix is at 4, so the id is Substring(1, 3), which is "MD5".
			return prefixEncodedPassword.Substring(idPrefix.Length, end - idPrefix.Length);
		}

		/// <summary>
		/// The default fallback for Matches. It reports the unmapped id as an exception rather than
		/// a false result.
		/// </summary>
		private class UnmappedIdPasswordEncoder : IPasswordEncoder
		{
            private readonly string _idPrefix;
            private readonly string _idSuffix;

			public UnmappedIdPasswordEncoder(string idPrefix, string idSuffix)
			{
				_idPrefix = idPrefix;
				_idSuffix = idSuffix;
			}

			public string Encode(string rawPassword)
			{
				throw new InvalidOperationException("encode is not supported");
			}

			public bool Matches(string rawPassword, string prefixEncodedPassword)
			{
				// The id may be null and then appears empty in the message.
				var id = ExtractId(prefixEncodedPassword, _idPrefix, _idSuffix);
				throw new InvalidOperationException("There is no PasswordEncoder mapped for the id '" + id + "'");
			}
		}
    }
}
