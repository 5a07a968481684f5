/*
 * Plays a video given as the DataContext, either a Uri or a URI string, in one VlcControl that all
 * instances share through static fields. Each constructor moves that player into its own
 * PART_BORDER and makes itself the owner, and only the owner receives end-of-media and DataContext
 * events or reacts to AllowedPlay. A new DataContext starts playback, while end of media or a
 * failure clears the border and runs FinishedCommand on the UI thread. Dispose detaches the
 * player, and only the owner disposes it and resets the shared state.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Vlc.DotNet.Core;
using Vlc.DotNet.Wpf;

namespace belbebex.pos.cds.controls
{
    /// <summary>
    /// VideoControl.xaml 的交互逻辑
    /// </summary>
    public partial class VideoControl : Border, IDisposable
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(VideoControl));
        /// <summary>
        /// Last URI taken from the DataContext, kept so AllowedPlay can start it again after a
        /// stop.
        /// </summary>
        private Uri _video;

        /// <summary>
        /// IntPtr.Size is 4 in a 32-bit process, so the native libraries come from win-x86 there
        /// and from win-x64 otherwise.
        /// </summary>
        private readonly System.IO.DirectoryInfo _vlcDirectory = new System.IO.DirectoryInfo(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libvlc", IntPtr.Size == 4 ? "win-x86" : "win-x64"));

        public ICommand FinishedCommand
        {
            get { return (ICommand)this.GetValue(CommandProperty); }
            set { this.SetCurrentValue(CommandProperty, value); }
        }

        /// <summary>
        /// Set only after CreatePlayer succeeds, and cleared by VLCCleanUp and by the owner's
        /// Dispose; while it is false, each new instance creates a fresh VlcControl.
        /// </summary>
        private static bool _isVLCCreated = false;
        private static readonly object _vlcPlayerLocker = new object();
        private static VlcControl _vlcPlayer = null;
        /// <summary>
        /// The instance that last completed Init past the directory check; only it has the shared
        /// player's event handlers attached.
        /// </summary>
        private static VideoControl _owner = null;

        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("FinishedCommand", typeof(ICommand), typeof(VideoControl), new PropertyMetadata(null));

        /// <summary>
        /// 是否允许播放
        /// </summary>
        public bool AllowedPlay
        {
            get { return (bool)this.GetValue(AllowedPlayProperty); }
            set { this.SetCurrentValue(AllowedPlayProperty, value); }
        }

        public static readonly DependencyProperty AllowedPlayProperty = DependencyProperty.Register("AllowedPlay", typeof(bool), typeof(VideoControl), new PropertyMetadata(false, AllowedPlayPropertyChangedCallBack));

        public VideoControl()
        {
            InitializeComponent();
            InitializeVLCComponent();
        }

        /// <summary>
        /// 初始化 VLCComponent 组件
        /// </summary>
        private void InitializeVLCComponent()
        {
            // While no player has been created, a new VlcControl is made; once one exists, it is
            // first taken out of its current Border, because a WPF element can have only one
            // parent and the assignment below would otherwise fail.
            if (!_isVLCCreated)
            {
                lock (_vlcPlayerLocker)
                {
                    if (!_isVLCCreated)
                    {
                        _vlcPlayer = new VlcControl();
                    }
                }
            }
            else if (_vlcPlayer.Parent is Border parent)
            {
                parent.Child = null;
            }

            // The player's Opacity and Visibility follow the nearest VideoControl above it, which
            // after the assignment below is this instance.
            var opacityBinding = new System.Windows.Data.Binding { RelativeSource = new System.Windows.Data.RelativeSource(System.Windows.Data.RelativeSourceMode.FindAncestor, typeof(VideoControl), 1), Path = new PropertyPath("Opacity") };
            var visibilityBinding = new System.Windows.Data.Binding { RelativeSource = new System.Windows.Data.RelativeSource(System.Windows.Data.RelativeSourceMode.FindAncestor, typeof(VideoControl), 1), Path = new PropertyPath("Visibility"), Mode = System.Windows.Data.BindingMode.OneWay, UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged };
            System.Windows.Data.BindingOperations.SetBinding(_vlcPlayer, OpacityProperty, opacityBinding);
            System.Windows.Data.BindingOperations.SetBinding(_vlcPlayer, VisibilityProperty, visibilityBinding);
            PART_BORDER.Child = _vlcPlayer;

            Init();
        }

        /// <summary>
        /// The attribute lets the catch below also receive corrupted-state exceptions, such as
        /// access violations from the native player. Without the libvlc directory, Init returns
        /// early: no player is created and no handlers are attached.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        private void Init()
        {
            try
            {
                if (!_vlcDirectory.Exists)
                {
                    return;
                }

                if (!_isVLCCreated)
                {
                    lock (_vlcPlayerLocker)
                    {
                        if (!_isVLCCreated)
                        {
                            _vlcPlayer.SourceProvider.CreatePlayer(_vlcDirectory);
                            _isVLCCreated = true;
                        }
                    }

                }
                // The control that held the shared player before stops receiving its events.
                if (_owner != null && _owner != this)
                {
                    _vlcPlayer.SourceProvider.MediaPlayer.EndReached -= _owner.MediaPlayer_EndReached;
                    _owner.DataContextChanged -= _owner.VideoControl_DataContextChanged;
                }
                _owner = this;
                // Removing before adding keeps a single subscription when Init runs again for the
                // same instance.
                _vlcPlayer.SourceProvider.MediaPlayer.EndReached -= MediaPlayer_EndReached;
                _vlcPlayer.SourceProvider.MediaPlayer.EndReached += MediaPlayer_EndReached;
                DataContextChanged -= VideoControl_DataContextChanged;
                DataContextChanged += VideoControl_DataContextChanged;
            }
            catch (Exception ex)
            {
                _log.Error(ex.ToString());
                // On failure the border is emptied and FinishedCommand runs, the same as at the
                // end of a video.
                CleanUp();
            }
        }

        private static void AllowedPlayPropertyChangedCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Acts only for the owner once the player exists; other instances ignore changes. The
            // bool arrives as an object, so it is read back through its string form.
            if (bool.TryParse(e.NewValue?.ToString(), out bool value) && _isVLCCreated && d == _owner)
            {
                if (!value && _vlcPlayer.SourceProvider.MediaPlayer.IsPlaying())
                {
                    _vlcPlayer.SourceProvider.MediaPlayer.Stop();
                }
                // Playing is allowed again: the stopped video starts over, so the carousel still
                // gets its end of video.
                else if (value && _owner.DataContext != null && _owner._video != null && !_vlcPlayer.SourceProvider.MediaPlayer.IsPlaying())
                {
                    _vlcPlayer.SourceProvider.MediaPlayer.Play(_owner._video);
                }
            }
        }

        /// <summary>
        /// Any other DataContext type leaves _video as it was, yet a non-null value still plays it.
        /// new Uri throws on a string that is not an absolute URI, and the catch then disposes the
        /// player and clears the view.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        private void VideoControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is Uri val)
                {
                    _video = val;
                }
                else if (e.NewValue is string value)
                {
                    _video = new Uri(value);
                }

                _vlcPlayer.SourceProvider.MediaPlayer.ResetMedia();
                if (e.NewValue != null)
                {
                    _vlcPlayer.SourceProvider.MediaPlayer.Play(_video);
                }
                else if (_vlcPlayer.SourceProvider.MediaPlayer.IsPlaying())
                {
                    _vlcPlayer.SourceProvider.MediaPlayer.Stop();
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex.ToString());
                // VLCCleanUp disposes the shared player and clears the flag, so the next
                // VideoControl constructed builds a new one.
                VLCCleanUp();
                CleanUp();
            }
        }

        /// <summary>
        /// 媒体播放完成时发生
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">回馈参数</param>
        private void MediaPlayer_EndReached(object sender, VlcMediaPlayerEndReachedEventArgs e)
        {
            CleanUp();
        }

        private void VLCCleanUp()
        {
            lock (_vlcPlayerLocker)
            {
                if (_isVLCCreated && _vlcPlayer != null)
                {
                    _vlcPlayer.SourceProvider.MediaPlayer.Dispose();
                    _vlcPlayer.SourceProvider.Dispose();
                    _vlcPlayer.Dispose();
                }
                _isVLCCreated = false;
            }
        }

        /// <summary>
        /// 清理
        /// </summary>
        private void CleanUp()
        {
            // BeginInvoke queues the work on the application's dispatcher and returns at once, so
            // callers such as the player's end-of-media event do not wait, and the border and
            // command are touched on the UI thread.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                PART_BORDER.Child = null;
                FinishedCommand?.Execute(null);
            }));
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        public void Dispose()
        {
            // Unhooks this instance, stops playback and takes the player out of PART_BORDER; only
            // the owner disposes the shared player and resets the static fields, so a later
            // instance starts from scratch.
            try
            {
                GC.SuppressFinalize(this);
                if (_vlcPlayer != null)
                {
                    if (_isVLCCreated)
                    {
                        _vlcPlayer.SourceProvider.MediaPlayer.EndReached -= MediaPlayer_EndReached;
                    }
                }
                if (_vlcPlayer != null)
                {
                    // This stops the shared player whether or not this instance is the owner.
                    if (_isVLCCreated && _vlcPlayer.SourceProvider.MediaPlayer.IsPlaying())
                    {
                        _vlcPlayer.SourceProvider.MediaPlayer.Stop();
                    }
                }
                System.Windows.Data.BindingOperations.ClearBinding(_vlcPlayer, OpacityProperty);
                System.Windows.Data.BindingOperations.ClearBinding(_vlcPlayer, VisibilityProperty);
                if (PART_BORDER != null)
                {
                    PART_BORDER.Child = null;
                }
                if (_isVLCCreated && _owner == this)
                {
                    lock (_vlcPlayerLocker)
                    {
                        if (_isVLCCreated)
                        {
                            _vlcPlayer.SourceProvider.MediaPlayer.Dispose();
                            _vlcPlayer.SourceProvider.Dispose();
                            _vlcPlayer.Dispose();
                            _vlcPlayer = null;
                            _owner = null;
                            _isVLCCreated = false;
                        }
                    }
                }
                // The handler is removed before DataContext is cleared, so clearing it does not
                // reach the player.
                DataContextChanged -= VideoControl_DataContextChanged;
                DataContext = null;
            }
            catch (Exception ex)
            {
                _log.Error(ex.ToString());
            }
        }
    }
}
