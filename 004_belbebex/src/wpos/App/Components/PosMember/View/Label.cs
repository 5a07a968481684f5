/*
 * Plain data holder pairing a numeric label identifier with its name.
 */
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosMember.View {
  public class Label {
    public int labelID { get; set; }
    public string labelName { get; set; }
    public Label() { }
  }
}
