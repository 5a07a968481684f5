// Stand-in for MQTTnet 3.x (not served for net48): TLS settings given to MqttClientOptionsBuilder.WithTls.
using System;

namespace MQTTnet.Client.Options
{
    public class MqttClientOptionsBuilderTlsParameters
    {
        public bool UseTls { get; set; }

        public Func<MqttClientCertificateValidationCallbackContext, bool> CertificateValidationHandler { get; set; }
    }
}
