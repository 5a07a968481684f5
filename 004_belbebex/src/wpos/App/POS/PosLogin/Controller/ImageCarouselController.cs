/*
 * Rotates images in a PictureBox, advancing one step on each tick of a WinForms timer. Images are
 * loaded from a folder or added one at a time into a list shared by Next, Previous and the timer,
 * with currentIndex marking the one shown. UpdataImages stops the timer, reloads and restarts it.
 * Dispose stops the timer and disposes every image in the list.
 */
using log4net;
using belbebex.core.extension;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosLogin.Controller
{
    public class ImageCarouselController
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(ImageCarouselController));

        private PictureBox pictureBox;
        private List<Image> images = new List<Image>();
        private int currentIndex = 0;
        /// <summary>
        /// The WinForms Timer raises Tick on the UI thread, so Next normally runs without
        /// cross-thread marshaling.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private int interval = 5000; // 轮播间隔时间（毫秒）

        public ImageCarouselController(PictureBox pictureBox, int interval = 5000)
        {
            this.pictureBox = pictureBox;
            this.interval = interval;

            // 初始化定时器
            timer = new System.Windows.Forms.Timer();
            timer.Interval = interval;
            timer.Tick += Timer_Tick;
        }

        /// <summary>
        /// 从指定文件夹中加载图片并开始轮播
        /// </summary>
        public void UpdataImages(string folderPath)
        {
            //先暂停轮播图，
            Stop();

            // 加载图片
            LoadImagesFromFolder(folderPath);
            //开始切换下一张
            Start();
        }
        /// <summary>
        /// 从指定文件夹中加载图片并开始轮播
        /// </summary>
        public void LoadImagesFromFolder(string folderPath)
        {
            // When the folder is missing, the current list, index and displayed image stay as they
            // were.
            if (!Directory.Exists(folderPath))
            {
                _log.Debug($"图片文件夹不存在");
                return;
            }

            // 清空现有图片列表
            images.Clear();
            currentIndex = 0;

            // 加载文件夹中的所有图片文件
            foreach (var file in Directory.GetFiles(folderPath, "*.jpg")
                .Concat(Directory.GetFiles(folderPath, "*.png"))
                .Concat(Directory.GetFiles(folderPath, "*.bmp"))
                .Concat(Directory.GetFiles(folderPath, "*.jpeg"))
                .ToArray())
            {
                try
                {
                    using (Image original = Image.FromFile(file)) // 使用using确保资源释放
                    {
                        // Image.FromFile keeps the file locked until the image is disposed.
                        // Copying into a new Bitmap lets the original and its lock be released
                        // while the copy stays in the list. A file that fails to load is logged
                        // and skipped.
                        Image image = new Bitmap(original); // 创建新实例
                        images.Add(image);
                    }
                }
                catch (Exception ex)
                {
                    // 记录无法加载的图片
                    _log.Error($"无法加载图片 {file}", ex);
                }
            }

            // 显示第一张图片
            if (images.Count > 0)
            {
                ShowCurrentImage();
            }
        }

        /// <summary>
        /// 添加单张图片到轮播列表
        /// </summary>
        public void AddImage(Image image)
        {
            images.Add(image);
            // The image is displayed only if the list was empty. This does not start the timer, so
            // Start must be called again once two images exist.
            if (images.Count == 1)
            {
                ShowCurrentImage();
            }
        }

        /// <summary>
        /// 开始轮播
        /// </summary>
        public void Start()
        {
            // With zero or one image there is nothing to rotate, so the timer stays off.
            if (images.Count > 1)
                timer.Start();
        }

        /// <summary>
        /// 停止轮播
        /// </summary>
        public void Stop()
        {
            timer.Stop();
        }

        /// <summary>
        /// 跳转到下一张图片
        /// </summary>
        public void Next()
        {
            if (images.Count == 0)
                return;

            // The index wraps to the start: with 3 images, index 2 moves to 0.
            currentIndex = (currentIndex + 1) % images.Count;
            ShowCurrentImage();
        }

        /// <summary>
        /// 跳转到上一张图片
        /// </summary>
        public void Previous()
        {
            if (images.Count == 0)
                return;

            // Adding Count keeps the left operand non-negative: with 3 images, index 0 gives
            // (0-1+3)%3 = 2.
            currentIndex = (currentIndex - 1 + images.Count) % images.Count;
            ShowCurrentImage();
        }

        /// <summary>
        /// 设置轮播间隔时间
        /// </summary>
        public void SetInterval(int milliseconds)
        {
            interval = milliseconds;
            // This takes effect on a running timer too; the WinForms Timer throws for values below
            // 1.
            timer.Interval = interval;
        }

        /// <summary>
        /// 显示当前图片
        /// </summary>
        private void ShowCurrentImage()
        {
            // Guards against an index that lies outside the list.
            if (images.Count > 0 && currentIndex >= 0 && currentIndex < images.Count)
            {
                try
                {
                    if (pictureBox.InvokeRequired)
                    {
                        // Off the UI thread, the assignment goes through the InvokeAndClose
                        // extension instead of touching the control directly.
                        pictureBox.InvokeAndClose(new Action(() => { pictureBox.Image = images[currentIndex]; }));
                    }
                    else
                    {
                        // The PictureBox shows the list's own Image instance, not a copy.
                        pictureBox.Image = images[currentIndex];
                    }
                }
                catch (Exception v)
                {
                    _log.Error($"图片显示失败。", v);
                }

            }
        }

        /// <summary>
        /// 定时器事件处理
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            Next();
        }

        // 释放资源
        public void Dispose()
        {
            // This is a plain public method; the class does not implement IDisposable, so callers
            // must invoke it explicitly.
            timer.Stop();
            timer.Dispose();

            foreach (var img in images)
            {
                img.Dispose();
            }

            images.Clear();
        }
    }
}
