/*
 * Granted authority for a role, identified by its name and optionally by a numeric id; Authority
 * and ToString both return the name.
 */
using System;
using belbebex.core.security.exception;

namespace belbebex.core.security.authority
{
    /// <summary>
    /// This <see cref="IGrantedAuthority"/> represents a role, optionally identified by its id.
    /// </summary>
    [Serializable()]
    public class RoleGrantedAuthority : IGrantedAuthority
    {
        readonly long? _id;

        public RoleGrantedAuthority()
        {
            _id = null;
            Name = null;
        }

        public RoleGrantedAuthority(string roleName)
        {
            _id = null;
            Name = roleName;
        }

        public RoleGrantedAuthority(long id, string roleName)
        {
            _id = id;
            Name = roleName;
        }

        public long? Id => _id;

        public string Name { get; }

        public string Authority => Name;

        protected bool Equals(RoleGrantedAuthority other)
        {
            // Both id and name must match, so a role built with only a name never equals one with
            // the same name and an id.
            return Id == other.Id && Name == other.Name;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type must match, so a SimpleGrantedAuthority with the same name is not
            // equal.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((RoleGrantedAuthority) obj);

        }

        public override int GetHashCode()
        {
            // A null Id hashes to 0, so an id-less role hashes to its name's hash, because 0*397
            // is 0 and XOR with 0 changes nothing.
            return (Id.GetHashCode() * 397) ^ (Name != null ? Name.GetHashCode() : 0);
        }
        public override string ToString()
        {
            return Name;
        }
    }
}
