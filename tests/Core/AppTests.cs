/*
 * Checks the order in which App calls its prepare, ready and exit steps, using a subclass that
 * records each call. One test exits from inside the ready step and expects Start to stop there.
 * Another exits before Start and expects no step to run at all. A last test checks that the speech
 * calls report no voices and return without throwing when speech cannot start.
 */
using System.Collections.Generic;
using belbebex.core.modular;
using belbebex.core.tts.api;
using Xunit;

namespace belbebex.tests.Core
{
    /// <summary>
    /// The start and exit order of belbebex.core.modular.App, the base of the till's WinformsApp.
    /// </summary>
    public class AppTests
    {
        private sealed class RecordingApp : App
        {
            public readonly List<string> Steps = new List<string>();
            /// <summary>
            /// Set once in the constructor. When true, the ready step ends the start.
            /// </summary>
            private readonly bool _exitWhenReady;

            public RecordingApp(bool exitWhenReady)
            {
                _exitWhenReady = exitWhenReady;
            }

            protected override void OnPrepare(ModuleStartEventArgs e) => Steps.Add("prepare " + string.Join(",", e.CommandLineArgs));

            protected override void OnReady(ModuleStartEventArgs e)
            {
                Steps.Add("ready");
                if (_exitWhenReady)
                {
                    // As the till does when the cashier cancels the login window.
                    Exit();
                }
            }

            protected override void OnExit(ModuleExitEventArgs e)
            {
                Steps.Add("exit");
                // The step is recorded first, and the base exit handling still runs afterwards.
                base.OnExit(e);
            }
        }

        [Fact]
        public void ExitDuringReadyEndsTheStartWithoutAMessageLoop()
        {
            var app = new RecordingApp(true);
            app.Start("a", "b");

            // Aborted is set because Exit came during the ready step. Exit is the last step
            // recorded, and no later step follows.
            Assert.True(app.Aborted);
            Assert.Equal(new[] { "prepare a,b", "ready", "exit" }, app.Steps);
        }

        [Fact]
        public void AnAppExitedBeforeStartDoesNotStart()
        {
            var app = new RecordingApp(false);
            app.Exit();
            app.Start();

            // Not even OnExit is recorded: an Exit before Start is enough for Start to do nothing.
            Assert.Empty(app.Steps);
        }

        [Fact]
        public void SpeechIsUnavailableUnderMonoAndCallsAreSkipped()
        {
            Assert.False(Tts.Init());
            Assert.False(Tts.IsInitialized);
            Assert.Empty(Tts.GetInstalledVoice());
            Tts.CancelAll();
            Tts.SpeakAsync("欢迎光临");
            Tts.Close();
        }
    }
}
