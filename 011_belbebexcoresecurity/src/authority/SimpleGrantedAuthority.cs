/*
 * Granted authority holding only a name, which Authority and ToString both return and which alone
 * decides equality and hashing.
 */
using System;

namespace belbebex.core.security.authority
{
    [Serializable()]
    public class SimpleGrantedAuthority : IGrantedAuthority
    {
        public SimpleGrantedAuthority()
        {
            Name = null;
        }

        public SimpleGrantedAuthority(string roleName)
        {
            Name = roleName;
        }

        public string Name { get; }

        public string Authority => Name;

        protected bool Equals(SimpleGrantedAuthority other)
        {
            return Name == other.Name;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Subclasses and other authority types with the same name, such as
            // RoleGrantedAuthority, are never equal to this one.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((SimpleGrantedAuthority) obj);
        }

        public override int GetHashCode()
        {
            return (Name == null) ? 0 : Name.GetHashCode();
        }
        public override string ToString()
        {
            return Name;
        }
    }
}
