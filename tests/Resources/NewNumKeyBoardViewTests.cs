using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTableView;
using Xunit;

namespace belbebex.tests.Resources
{
    /// <summary>
    /// The keyboard's constructor turns Control.CheckForIllegalCrossThreadCalls on for the whole
    /// process: the test runs alone and puts the setting back, so that other tests' controls are not hit.
    /// </summary>
    [CollectionDefinition("NewNumKeyBoardView", DisableParallelization = true)]
    public class NewNumKeyBoardViewCollection
    {
    }

    /// <summary>
    /// The till's number keyboard reads its own .resx (ComponentResourceManager) when built and
    /// belbebex.wpos.Properties.Resources when the pointer enters a key: both are embedded in the till.
    /// </summary>
    [Collection("NewNumKeyBoardView")]
    public class NewNumKeyBoardViewTests
    {
        [Fact]
        public void KeysGetTheirImagesFromTheFormResxAndFromPropertiesResources()
        {
            bool check = Control.CheckForIllegalCrossThreadCalls;
            try
            {
                using (var view = new NewNumKeyBoardView())
                {
                    Image fromResx = view.btnClear.BackgroundImage;
                    Assert.IsType<Bitmap>(fromResx);

                    typeof(Control).GetMethod("OnMouseEnter", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(view.btnClear, new object[] { EventArgs.Empty });

                    Assert.IsType<Bitmap>(view.btnClear.BackgroundImage);
                    Assert.NotSame(fromResx, view.btnClear.BackgroundImage);
                }
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = check;
            }
        }
    }
}
