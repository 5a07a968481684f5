/*
 * Describes a tree of named values that Newtonsoft.Json writes under lower-case keys; each node
 * nests further nodes under "childs", and DataType is "1" unless it is set otherwise.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace belbebex.pos.models
{
    public class HandoverReconciliationUploadModel
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("tag")]
        public string Tag { get; set; }

        [JsonProperty("childs")]
        public IEnumerable<HandoverReconciliationUploadModel> Childs { get; set; }

        [JsonProperty("value")]
        public string Value { get; set; }

        [JsonProperty("dataType")]
        public string DataType { get; set; } = "1";
    }
}
