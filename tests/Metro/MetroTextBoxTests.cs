/*
 * Checks MetroTextBox's number-only key filter. It raises KeyPress on the inner TextBox by
 * reflection and reads whether a handler marked the key as handled.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using belbebex.ui.metro.Controls;
using Xunit;

namespace belbebex.tests.Metro
{
    /// <summary>
    /// MetroTextBox's number-only rule, checked by pressing keys on the text box inside it.
    /// </summary>
    public class MetroTextBoxTests
    {
        /// <summary>
        /// Returns true when the key is refused. OnKeyPress is protected, so it is invoked by
        /// reflection on the single inner TextBox, and a handler that rejects the character sets
        /// Handled.
        /// </summary>
        private static bool Refused(MetroTextBox box, char key)
        {
            TextBox inner = box.Controls.OfType<TextBox>().Single();
            var args = new KeyPressEventArgs(key);
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(inner, new object[] { args });
            return args.Handled;
        }

        [Fact]
        public void NumberOnlyBoxTakesDigitsControlKeysAndOneDecimalPoint()
        {
            var box = new MetroTextBox { IsNumOnly = true, Text = "12" };
            int seenByForm = 0;
            box.KeyPress += (s, e) => seenByForm++;

            Assert.False(Refused(box, '7'));
            Assert.False(Refused(box, '\b'));
            Assert.False(Refused(box, '.'));
            Assert.True(Refused(box, 'a'));
            Assert.True(Refused(box, '-'));
            // Only the accepted keys reach the outer box's KeyPress: 7, backspace and the point,
            // which makes three.
            Assert.Equal(3, seenByForm);

            box.Text = "12.5";
            Assert.True(Refused(box, '.'));
            // Starting at index 2 and covering two characters selects ".5". Typing a point would
            // replace the existing point, so it is allowed.
            box.SelectionStart = 2;
            box.SelectionLength = 2;
            Assert.False(Refused(box, '.'));

            box.IsNumOnly = false;
            Assert.False(Refused(box, 'a'));
        }
    }
}
