// Stand-in for Vlc.DotNet.Core (not served by the registry): the media player, played through WPF's MediaElement.
using System;
using System.Windows.Controls;

namespace Vlc.DotNet.Core
{
    /// <summary>
    /// 媒体播放结束事件参数
    /// </summary>
    public class VlcMediaPlayerEndReachedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// 媒体播放器：在给定的 MediaElement 上播放
    /// </summary>
    public class VlcMediaPlayer : IDisposable
    {
        private readonly MediaElement _element;
        private bool _playing;

        public VlcMediaPlayer(MediaElement element)
        {
            _element = element;
            _element.LoadedBehavior = MediaState.Manual;
            _element.UnloadedBehavior = MediaState.Manual;
            _element.MediaEnded += Element_MediaEnded;
        }

        /// <summary>
        /// 播放到结尾
        /// </summary>
        public event EventHandler<VlcMediaPlayerEndReachedEventArgs> EndReached;

        /// <summary>
        /// IsPlaying here returns a flag that Play sets and that Stop, ResetMedia or the end of the
        /// media clear, unlike Vlc.DotNet, which asks libvlc for the player's state.
        /// </summary>
        public bool IsPlaying()
        {
            return _playing;
        }

        public void Play(Uri uri)
        {
            _element.Source = uri;
            _element.Play();
            _playing = true;
        }

        public void Stop()
        {
            _element.Stop();
            _playing = false;
        }

        /// <summary>
        /// 卸下当前媒体
        /// </summary>
        public void ResetMedia()
        {
            _element.Stop();
            _element.Source = null;
            _playing = false;
        }

        public void Dispose()
        {
            _element.MediaEnded -= Element_MediaEnded;
            ResetMedia();
        }

        private void Element_MediaEnded(object sender, System.Windows.RoutedEventArgs e)
        {
            _playing = false;
            EndReached?.Invoke(this, new VlcMediaPlayerEndReachedEventArgs());
        }
    }
}
