/*
 * Converts between authority strings and IGrantedAuthority objects. Each string is wrapped in a
 * SimpleGrantedAuthority, or each authority's string is collected into a set.
 */
using belbebex.core.security.authority;

using System.Collections.Generic;

namespace belbebex.core.security.utils
{
    public static class AuthorityUtil
    {
        public static readonly List<IGrantedAuthority> NO_AUTHORITIES = new List<IGrantedAuthority>();

        public static List<IGrantedAuthority> CommaSeparatedStringToAuthorityList(string authorityString)
        {
            // Entries are not trimmed, so "A, B" yields "A" and " B". A null argument throws
            // NullReferenceException.
            return CreateAuthorityList(authorityString.Split(','));
        }

        public static ISet<string> AuthorityListToSet(ICollection<IGrantedAuthority> userAuthorities)
        {
            // Duplicate authority strings collapse into one set entry.
            ISet<string> set = new HashSet<string>();
            foreach (var authority in userAuthorities)
            {
                set.Add(authority.Authority);
            }
            return set;
        }

        public static List<IGrantedAuthority> CreateAuthorityList(params string[] authorities)
        {
            // Capacity matches the input, and the result keeps the argument order.
            List<IGrantedAuthority> grantedAuthorities = new List<IGrantedAuthority>(authorities.Length);
            foreach (string authority in authorities)
            {
                grantedAuthorities.Add(new SimpleGrantedAuthority(authority));
            }
            return grantedAuthorities;
        }
    }
}
