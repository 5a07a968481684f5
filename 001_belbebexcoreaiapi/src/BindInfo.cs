/*
 * Records a device's binding to a tenant: tenant, device, serial number and an optional
 * expiration. Equality and hashing use all four values, and Clone copies them through the copy
 * constructor, so a clone compares equal to its source.
 */
namespace belbebex.core.ai.api
{
    using System;

    /// <summary>
    /// Device binding information.
    /// </summary>
    public class BindInfo
    {
        private string _tenant = string.Empty;
        private string _device = string.Empty;
        private string _serialNumber = string.Empty;
        /// <summary>
        /// Null means no expiration is set; this field starts null while the strings start empty.
        /// </summary>
        private DateTime? _expiration;

        public BindInfo() { }

        public BindInfo(BindInfo other) : this()
        {
            // Copies field by field; DateTime? is a value type, so the expiration value is copied,
            // not shared.
            _tenant = other._tenant;
            _device = other._device;
            _serialNumber = other._serialNumber;
            _expiration = other._expiration;
        }

        public BindInfo Clone()
        {
            return new BindInfo(this);
        }

        /// <summary>
        /// Tenant.
        /// </summary>
        public string Tenant
        {
            get { return _tenant; }
            set { _tenant = value; }
        }

        /// <summary>
        /// Device.
        /// </summary>
        public string Device
        {
            get { return _device; }
            set { _device = value; }
        }

        /// <summary>
        /// Device serial number.
        /// </summary>
        public string SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        /// <summary>
        /// Expiration.
        /// </summary>
        public DateTime? Expiration
        {
            get { return _expiration; }
            set { _expiration = value; }
        }

        #region Equals and GetHashCode implementation

        public override bool Equals(object other)
        {
            return Equals(other as BindInfo);
        }

        protected bool Equals(BindInfo other)
        {
            if (other == null)
                return false;
            if (ReferenceEquals(other, this))
                return true;
            // The nullable == is true when both expirations are null, false when only one is, and
            // otherwise compares the DateTime values.
            return Tenant == other.Tenant && Device == other.Device && SerialNumber == other.SerialNumber && Expiration == other.Expiration;
        }

        public override int GetHashCode()
        {
            // The hash starts at 1 and XORs in each non-empty string and a non-null expiration;
            // with every field empty or null it stays 1.
            int hash = 1;

            if (Tenant.Length != 0)
                hash ^= Tenant.GetHashCode();
            if (Device.Length != 0)
                hash ^= Device.GetHashCode();
            if (SerialNumber.Length != 0)
                hash ^= SerialNumber.GetHashCode();
            if (Expiration != null)
                hash ^= Expiration.GetHashCode();

            return hash;
        }

        #endregion
    }
}
