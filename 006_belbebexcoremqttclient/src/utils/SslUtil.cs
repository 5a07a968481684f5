/*
 * Checks the broker's TLS certificate for an MQTT client and loads certificates from files or from
 * the current user's personal store. The file loaders resolve relative paths under a "certs"
 * folder, export the loaded certificate and build a new object from the exported bytes. The
 * validation handler returns true only when there are no policy errors. Otherwise it rejects
 * expired certificates, throws MqttErrorException with the chain details when the chain reports
 * problems, and returns false in every other case.
 */
using MQTTnet.Client.Options;
using System;
using System.IO;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using belbebex.core.mqtt.client;

namespace belbebex.core.mqtt.client.utils
{
    /// <summary>
    /// SSL（TLS）证书管理类
    /// </summary>
    public static class SslUtil
    {
        /// <summary>
        /// SSL证书验证处理函数
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public static bool CertificateValidationHandler(MqttClientCertificateValidationCallbackContext context)
        {
            var sslPolicyErrors = context.SslPolicyErrors;
            if (sslPolicyErrors == SslPolicyErrors.None)
                return true;

            // The certificate is wrapped to read its expiry, which is compared with local time, so
            // an expired certificate is rejected before the chain is examined.
            var cert = new X509Certificate2(context.Certificate);
            if (cert.NotAfter <= DateTime.Now)
                return false;

            var chain = context.Chain;
            // Each chain status entry is added as a "Status=Information" line after the numeric
            // policy error, so chain errors alone begin the message with 4.
            if (chain.ChainStatus.Length > 0){
                var resultMsg= "SSL 错误码："+ (int)sslPolicyErrors+ "\r\nX509 链状态：";
                foreach (var chai in chain.ChainStatus){
                    resultMsg += string.Format("{0}={1}\r\n", chai.Status, chai.StatusInformation);
                }
                throw new MqttErrorException(resultMsg);
            }
           // Policy errors with no chain status entries, such as a name mismatch alone, still
           // reject the connection.
           return false;
        }

        /// <summary>
        /// 加载客户端CA证书
        /// </summary>
        /// <param name="caPath">证书路径</param>
        /// <returns></returns>
        public static X509Certificate GetCaCertificate(string caPath)
        {
            // A relative path is combined with "certs", which is resolved against the process
            // working directory.
            if (!Path.IsPathRooted(caPath))
                caPath = Path.Combine("certs", caPath);

            // The certificate is exported in Cert form and rebuilt, so only its public data is
            // returned.
            var x509 = X509Certificate.CreateFromCertFile(caPath).Export(X509ContentType.Cert);
            return new X509Certificate(x509);
        }


        /// <summary>
        /// 加载客户端（包含公钥私钥）证书
        /// </summary>
        /// <param name="clientCertPath">证书路径</param>
        /// <param name="certPass">证书密钥</param>
        /// <returns></returns>
        public static X509Certificate2 GetClientCertificate(string clientCertPath, string certPass)
        {
            if (!Path.IsPathRooted(clientCertPath))
                clientCertPath = Path.Combine("certs", clientCertPath);

            var cert = new X509Certificate2(clientCertPath, certPass, X509KeyStorageFlags.Exportable);
            var x509 = cert.Export(X509ContentType.SerializedCert);
            return new X509Certificate2(x509);
        }

        /// <summary>
        /// 加载客户端证书（无密码）
        /// </summary>
        /// <param name="clientCertPath">证书路径</param>
        /// <returns></returns>
        public static X509Certificate2 GetClientCertificate(string clientCertPath)
        {
            if (!Path.IsPathRooted(clientCertPath))
                clientCertPath = Path.Combine("certs", clientCertPath);

            var cert = new X509Certificate2(clientCertPath);
            var x509 = cert.Export(X509ContentType.SerializedCert);
            return new X509Certificate2(x509);
        }

        /// <summary>
        /// 从本机证书仓库加载证书（根据CN名称）
        /// </summary>
        /// <param name="subjectName">证书名称</param>
        /// <returns></returns>
        public static X509Certificate2 GetCertificateFromStore(string subjectName)
        {
            // The match is an exact comparison with the whole Subject, so "CN=x, O=y" does not
            // match "x", and null is returned when no certificate matches.
            subjectName = "CN=" + subjectName;
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            try
            {
                store.Open(OpenFlags.ReadOnly);
                foreach (X509Certificate2 cert in store.Certificates)
                {
                    if (cert.Subject == subjectName)
                    {
                        // The certificate is exported in Cert form, so the returned copy has no
                        // private key.
                        var x509 = cert.Export(X509ContentType.Cert);
                        return new X509Certificate2(x509);
                    }
                }
            }
            finally
            {
                // The store is closed on every path, including the early return inside the loop.
                store.Close();
            }
            return null;
        }
    }
}
