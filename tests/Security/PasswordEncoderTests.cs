/*
 * Checks the password encoders. The plain MD5 encoder is tested against a known digest. The
 * delegating encoder from PasswordEncoderFactories is expected to encode new passwords with bcrypt
 * under a "{bcrypt}" prefix and to verify stored values by the id in braces.
 */
using System;
using belbebex.core.security.crypto.factory;
using belbebex.core.security.crypto.password;
using Xunit;

namespace belbebex.tests.Security
{
    public class PasswordEncoderTests
    {
        private const string Md5Of123456 = "e10adc3949ba59abbe56e057f20f883e";

        [Fact]
        public void NoPrefixMd5MatchesItsDigestAndRefusesOthers()
        {
            var encoder = new NoPrefixMd5PasswordEncoder();
            Assert.Equal(Md5Of123456, encoder.Encode("123456"));
            Assert.True(encoder.Matches("123456", Md5Of123456));
            Assert.False(encoder.Matches("654321", Md5Of123456));
        }

        [Fact]
        public void DelegatingEncoderRoutesByPrefix()
        {
            IPasswordEncoder encoder = PasswordEncoderFactories.CreateDelegatingPasswordEncoder();
            string encoded = encoder.Encode("123456");
            Assert.StartsWith("{bcrypt}$2", encoded);
            // bcrypt salts each encoding, so two encodings of the same password differ, yet both
            // match.
            Assert.NotEqual(encoded, encoder.Encode("123456"));
            Assert.True(encoder.Matches("123456", encoded));
            Assert.False(encoder.Matches("123457", encoded));
            Assert.True(encoder.Matches("123456", "{MD5}" + Md5Of123456));
            Assert.False(encoder.Matches("123457", "{MD5}" + Md5Of123456));
            Assert.True(encoder.Matches("123456", "{noop}123456"));
            // {noop} compares the text as written, so a digest after it does not match the raw
            // password.
            Assert.False(encoder.Matches("123456", "{noop}" + Md5Of123456));
        }

        [Fact]
        public void DelegatingEncoderRefusesUnmappedOrMissingId()
        {
            IPasswordEncoder encoder = PasswordEncoderFactories.CreateDelegatingPasswordEncoder();
            // An id with no encoder mapped, or a value with no braced id at all, throws
            // InvalidOperationException rather than returning false.
            Assert.Throws<InvalidOperationException>(() => encoder.Matches("123456", "{sha256}" + Md5Of123456));
            Assert.Throws<InvalidOperationException>(() => encoder.Matches("123456", Md5Of123456));
        }
    }
}
