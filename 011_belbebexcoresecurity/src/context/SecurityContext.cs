/*
 * Holder of one IAuthentication, which may be null. It is the object SecurityContextHolder stores
 * and the processors replace on login. Two contexts are equal when they have the same runtime type
 * and equal authentications. The hash is the authentication's hash, or 0 when there is none.
 */
using System;
using System.Text;
using belbebex.core.security.exception;


namespace belbebex.core.security.context
{
    [Serializable()]
    public class SecurityContext : ISecurityContext
    {

        private IAuthentication _authentication;

        public SecurityContext()
        {

        }

        public SecurityContext(IAuthentication authentication)
        {
            _authentication = authentication;
        }
        
        public IAuthentication Authentication
        {
            get => _authentication;
            set => _authentication = value;
        }

        protected bool  Equals(SecurityContext other)
        {
            return Equals(_authentication, other._authentication);
        }

        public override bool Equals(object obj)
        {
 	         if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((SecurityContext) obj);

        }

        public override int GetHashCode()
        {
            return _authentication == null ? 0 : _authentication.GetHashCode();
            
        }
        public override string ToString()
        {
            var sb =  new StringBuilder();

            sb.Append(this.GetType().Name).Append(" [");
            // A missing authentication is printed explicitly. Otherwise the authentication's own
            // ToString is appended, which for tokens masks the credentials.
            if(_authentication == null)
                sb.Append("Null authentication");
            else
                sb.Append("Authentication=").Append(_authentication);
            sb.Append("]");
	        return sb.ToString();
        }
    }
}
