/*
 * Holds one node of a tree of titled rows, each with a count and an amount kept as text, a
 * visibility flag and its child nodes.
 */
using System.Collections.Generic;

namespace belbebex.pos.models
{
    public class HandoverNode
    {
        public string ID { get; set; }
        public string Title { get; set; }
        //数量
        public string Count { get; set; }
        public string Amount { get; set; }
        public bool IsShow { get; set; }
        public IEnumerable<HandoverNode> Childs { get; set; }
    }
}
