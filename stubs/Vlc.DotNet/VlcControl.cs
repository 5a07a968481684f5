// Stand-in for Vlc.DotNet.Wpf (not served by the registry): the video control and its source provider, played through WPF's MediaElement.
using System;
using System.IO;
using System.Windows.Controls;
using Vlc.DotNet.Core;

namespace Vlc.DotNet.Wpf
{
    /// <summary>
    /// 视频控件
    /// </summary>
    public class VlcControl : ContentControl, IDisposable
    {
        public VlcControl()
        {
            var element = new MediaElement();
            Content = element;
            SourceProvider = new VlcVideoSourceProvider(element);
        }

        public VlcVideoSourceProvider SourceProvider { get; }

        public void Dispose()
        {
            Content = null;
        }
    }

    /// <summary>
    /// 视频源：CreatePlayer 之后才有 MediaPlayer
    /// </summary>
    public class VlcVideoSourceProvider : IDisposable
    {
        private readonly MediaElement _element;

        internal VlcVideoSourceProvider(MediaElement element)
        {
            _element = element;
        }

        public VlcMediaPlayer MediaPlayer { get; private set; }

        /// <summary>
        /// 创建播放器；libvlc 目录在这里只作为必需的参数，不被读取
        /// </summary>
        public void CreatePlayer(DirectoryInfo vlcLibDirectory)
        {
            MediaPlayer = new VlcMediaPlayer(_element);
        }

        public void Dispose()
        {
            MediaPlayer = null;
        }
    }
}
