/*
 * Holds a vendor ID, SDK version and algorithm version, with copying and value equality. Clone
 * goes through the copy constructor, and Equals and GetHashCode both use all three strings, so two
 * instances built separately with the same values are equal and hash alike.
 */
namespace belbebex.core.ai.api
{
    public class AiSdkInfo
    {
        private string _vendorId = string.Empty;
        private string _sdkVersion = string.Empty;
        private string _algVersion = string.Empty;

        public AiSdkInfo() { }

        /// <summary>
        /// Copies the three fields directly; passing null raises a NullReferenceException.
        /// </summary>
        public AiSdkInfo(AiSdkInfo other) : this()
        {
            _vendorId = other._vendorId;
            _sdkVersion = other._sdkVersion;
            _algVersion = other._algVersion;
        }

        public AiSdkInfo Clone()
        {
            return new AiSdkInfo(this);
        }

        /// <summary>
        /// Vendor ID.
        /// </summary>
        public string VendorId
        {
            get { return _vendorId; }
            set { _vendorId = value; }
        }

        /// <summary>
        /// SDK version.
        /// </summary>
        public string SdkVersion
        {
            get { return _sdkVersion; }
            set { _sdkVersion = value; }
        }

        /// <summary>
        /// Packager version.
        /// </summary>
        public string AlgVersion
        {
            get { return _algVersion; }
            set { _algVersion = value; }
        }

        #region Equals and GetHashCode implementation

        public override bool Equals(object other)
        {
            return Equals(other as AiSdkInfo);
        }

        protected bool Equals(AiSdkInfo other)
        {
            if (other == null)
                return false;
            if (ReferenceEquals(other, this))
                return true;
            // The string == comparison is ordinal, and a null string does not equal an empty one.
            return VendorId == other.VendorId && SdkVersion == other.SdkVersion && AlgVersion == other.AlgVersion;
        }

        public override int GetHashCode()
        {
            // Empty strings are skipped, so an instance with all three fields empty hashes to 1.
            int hash = 1;

            if (VendorId.Length != 0)
                hash ^= VendorId.GetHashCode();
            if (SdkVersion.Length != 0)
                hash ^= SdkVersion.GetHashCode();
            if (AlgVersion.Length != 0)
                hash ^= AlgVersion.GetHashCode();

            return hash;
        }
        #endregion
    }
}
