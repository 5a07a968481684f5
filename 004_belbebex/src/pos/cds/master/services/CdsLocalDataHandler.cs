/*
 * Builds everything the customer display receives from the current POS session: screen
 * configuration, ad carousel sources, partial update models, cart rows, payment and store details,
 * and QR popups. Most values are read from App.Components.PosTrade.CurrUserLogin, mainly its
 * CurrReadAllOpt options, sale trade info and branch data. Remote media for network screens is
 * mapped to an MD5-named file in the Screen folder under the bin directory. When that file is
 * missing, CdsNetworkDataHandler.FileDownloadAsync is started and the local path is returned
 * straight away, so a slide can name a file whose download has not finished. AutoInformationSend
 * and StopAutoInformationSend share the static _autoThread, _cts and _displayQueue fields to run
 * at most one background sender, which pushes the goods list four rows at a time over
 * SocketServerHelper.
 */
using log4net;
using belbebex.core.socket;
using belbebex.core.socket.server;
using belbebex.pos.cds.models.cart;
using belbebex.pos.cds.models.carousel;
using belbebex.pos.cds.models.goods;
using belbebex.pos.cds.models.screen;
using belbebex.pos.constant;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil.DoubleScreenModel;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.context;
using belbebex.pos.utils;
using belbebex.pos.cds.models.store;
using App = belbebex.wpos.App;

namespace belbebex.pos.cds.master.services {
  /// <summary>
  /// 桌显本地数据处理公共类
  /// </summary>
  public class CdsLocalDataHandler {
    #region # Var
    /// <summary>
    /// 定时播放线程
    /// </summary>
    private static Thread _autoThread;
    /// <summary>
    /// 定时任务工作线程提示
    /// </summary>
    private static CancellationTokenSource _cts;
    /// <summary>
    /// 双屏日志实例
    /// </summary>
    private static readonly ILog _log = LogManager.GetLogger(typeof(CdsLocalDataHandler));
    /// <summary>
    /// 待显示商品项队列
    /// </summary>
    private static Queue<TwoColumnsText> _displayQueue;
    /// <summary>
    /// 本地网络屏幕素材保存路径
    /// </summary>
    private static readonly string _networkScreenDir = Path.Combine(SystemFilePath.DirBin, "Screen");
    #endregion

    #region # Pro
    /// <summary>
    /// 获取支付信息
    /// </summary>
    public static PaymentInfo GetPaymentInformation => new PaymentInfo {
      TotalPrice = App.Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo.Total * (App.Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -1 : 1),
      DiscountPrice = GetDscTotal
    };

    /// <summary>
    /// 获取门店评分信息
    /// </summary>
    public static StoreInfo GetStoreInformation {
      // Each read builds a new StoreInfo from the evaluation screen data, then falls back to login
      // data for any value that is missing.
      get {
        var cds = new StoreInfo();
        if (App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.EvalScreen.data != null) {
          // The branch score is cast to float; when data is null, Rating keeps its default and is
          // handled by the zero check below.
          cds.Rating = (float)App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.EvalScreen.data.branchScore;
          if (App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.EvalScreen.data.branch != null) {
            cds.StoreName = App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.EvalScreen.data.branch.name;
            // EmployeeName is filled from branch.code here, not from a cashier; the fallback below
            // can replace it.
            cds.EmployeeName = App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.EvalScreen.data.branch.code;
          }
        }
        // A zero rating, whether from missing data or a real zero score, is shown as 5. For
        // example, branchScore 0 gives 5, while 4.2 stays 4.2.
        if (cds.Rating == 0) { cds.Rating = 5; }
        // If either name is blank, StoreName is replaced by BranchName. EmployeeName is replaced
        // by the cashier name only when CurrentUserRight exists; otherwise it keeps its earlier
        // value, which may be blank.
        if (string.IsNullOrWhiteSpace(cds.StoreName) || string.IsNullOrWhiteSpace(cds.EmployeeName)) {
          cds.StoreName = App.Components.PosTrade.CurrUserLogin.BranchName;
          if (App.Components.PosTrade.CurrUserLogin.CurrentUserRight != null) {
            cds.EmployeeName = App.Components.PosTrade.CurrUserLogin.CurrentUserRight.CashierName;
          }
        }

        // The result is never null, even when no evaluation data or user rights are loaded.
        return cds;
      }
    }

    /// <summary>
    /// 生成显示商品队列
    /// </summary>
    /// <returns></returns>
    private static Queue<TwoColumnsText> GenerateDisplayQueue() {
      // Rows are gathered in a list first and turned into a queue at the end, so goods come before
      // packages in display order.
      var list = new List<TwoColumnsText>();
      try {
        // With no GoodsInfo, the list stays empty and the queue returned is empty, not null.
        if (App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo != null) {
          if (App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective != null) {
            // Only goods whose nullable isshow is exactly true are kept. A spec name that is empty
            // or "0" is left off. For example, goodsname "Apple" with standardname "500g" becomes
            // "Apple（500g）", and a sale price of 3.5 with unit "bag" gives "3.5/bag".
            list.AddRange(
              JsonUtil.DeepCopy(App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective)
                .Where(item => item.isshow is true)
                .Select(item => new TwoColumnsText(
                  string.IsNullOrEmpty(item.standardname) || item.standardname.Equals("0") ? item.goodsname : item.goodsname + "（" + item.standardname + "）",
                  item.saleprice + "/" + item.goodsunitname, item.id.ToString(), item.isdeleted
                )).ToList());
          }
          // Packages show packagename alone, with no spec suffix, and use goodsUnitName for the
          // price text.
          if (App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages != null) {
            list.AddRange(
              JsonUtil.DeepCopy(App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages)
                .Where(item => item.isshow)
                .Select(item => new TwoColumnsText(item.packagename, item.saleprice + "/" + item.goodsUnitName, item.id.ToString(), item.isdeleted))
                .ToList());
          }
        }
      } catch (Exception ex) {
        // If the package step throws, goods rows already added are still kept. The error is logged
        // at Info level and an empty or partial queue is returned.
        _log.Info("副屏商品数据组装错误", ex);
      }
      // Rows whose Text1 is blank or whitespace are dropped before the queue is built.
      return new Queue<TwoColumnsText>(list.Where(item => !string.IsNullOrWhiteSpace(item.Text1)));
    }

    /// <summary>
    /// Adds the manual and automatic discount totals. A negative sum is clamped to zero, except in
    /// a refund trade (flag "R"). For example, -2 plus 0.5 gives 0 in a sale but -1.5 in a refund.
    /// </summary>
    private static decimal GetDscTotal {
      get {
        var dscTotal = App.Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo.DscTotal + App.Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal;
        // The clamp applies only to negatives, so positive sums pass through in both trade kinds.
        return dscTotal < 0 && App.Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo.TradeFlag != "R" ? decimal.Zero : dscTotal;
      }
    }
    #endregion

    #region # M:当前轮播源配置 —— AdScreenConfig()
    /// <summary>
    /// 当前轮播源配置
    /// </summary>
    /// <returns></returns>
    public static CarouselSource AdScreenConfig() {
      // The folder is created first so that the download targets built below always have a parent
      // directory.
      if (!Directory.Exists(_networkScreenDir)) { Directory.CreateDirectory(_networkScreenDir); }
      var optScreen = App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.DoubleScreen;
      // ShowTime is multiplied by 1000 for the interval, so 5 becomes 5000.
      var src = new CarouselSource {
        Interval = optScreen.ShowTime * 1000
      };
      // The local options (video files or an image folder) and the network list are exclusive;
      // each branch leaves Slides unset when it finds nothing.
      if (!optScreen.isNetWorkScreens) {
        if (optScreen.IsShowVideo) {
          if (optScreen.VideoInfos != null && optScreen.VideoInfos.Count > 0) {
            // Select is deferred, so VideoInfos is read only when Slides is enumerated, not at
            // this point.
            src.Slides = optScreen.VideoInfos.Select(video => new CarouselSlide(CarouselDataType.Video, video.FullName));
          }
        } else {
          if (Directory.Exists(optScreen.Dir)) {
            // The search includes subfolders, so images nested anywhere under Dir become slides.
            var files = Directory.GetFiles(optScreen.Dir, "*.*", SearchOption.AllDirectories);
            var allowedExt = new[] { "jpg", "jpeg", "bmp", "png" };
            // The regex takes the text after the last dot and compares it in lower case. For
            // example, "Banner.PNG" gives "png" and is kept, "clip.gif" is skipped, and a path
            // with no dot matches nothing and is skipped.
            var items = files.Where(filePath => allowedExt.Contains(Regex.Match(filePath, @"^(?:.*\.)(?<ext>.+?)$").Groups["ext"].Value.ToLower())).Select(filePath => new CarouselSlide(CarouselDataType.Image, filePath)).ToList();
            src.Slides = items;
          }
        }
      } else {
        // When no network data is loaded, Slides stays unset even in network mode.
        if (App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.NetWorkScreen.data != null) {
          // Entries that are deleted, or whose endDate is not later than now, are dropped.
          var data = App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.NetWorkScreen.data.Where(p => p.isDeleted == false && p.endDate > DateTime.Now).ToList();
          if (data.Any()) {
            // 获取轮播图
            var items = new List<CarouselSlide>();
            foreach (var item in data) {
              // The file name comes from the MD5 of id plus resourceUrl, with .mp4 for "video" and
              // .jpg for any other media type. The same entry reuses its cached file, and a
              // changed URL gets a new name.
              var destination = Path.Combine(_networkScreenDir, UseMD5.GetMd5Str(item.id + item.resourceUrl) + (item.mediaType == "video" ? ".mp4" : ".jpg"));
              if (!File.Exists(destination)) {
                // The download is started and not awaited, and no callback is passed here. The
                // slide below is added whether or not the file exists yet.
                CdsNetworkDataHandler.FileDownloadAsync(item.resourceUrl, destination);
              }
              items.Add(new CarouselSlide(item.mediaType == "video" ? CarouselDataType.Video : CarouselDataType.Image, destination));
            }
            src.Slides = items;
          }
        }
      }
      // Interval is always set, while Slides may be unset when nothing was found.
      return src;
    }
    #endregion

    #region # M:自动搜集数据并发送信息
    /// <summary>
    /// 自动搜集数据并发送信息
    /// </summary>
    /// <param name="waitTime"></param>
    public static void AutoInformationSend(TimeSpan waitTime) {
      // Any failure while tearing down the previous worker is only logged, and the start logic
      // below still runs.
      try {
        if (_autoThread != null) {
          if (_autoThread.IsAlive) {
            // Cancelling wakes the worker from its waits. Swapping in an empty queue makes its
            // next GetProductInformation call return null, so its send loop also stops.
            _cts?.Cancel();
            _displayQueue = new Queue<TwoColumnsText>();

            // 等待工作线程优雅退出（5 秒超时）
            if (!_autoThread.Join(TimeSpan.FromSeconds(5))) {
              _log.Warn("AutoInformationSend: 工作线程在 5 秒内未退出");
            }
          }
          try {
            // ObjectDisposedException is swallowed so that a source already disposed elsewhere
            // does not stop the reset.
            _cts?.Dispose();
          } catch (ObjectDisposedException) { }
          // Clearing both fields lets the check below start a fresh worker on every normal path.
          _cts = null;
          _autoThread = null;
        }
      } catch (Exception ex) {
        _log.Error("AutoInformationSend 异常", ex);
      }
      // A new worker starts only when no live thread remains in the field.
      if (_autoThread == null || !_autoThread.IsAlive) {
        try {
          _cts?.Dispose();
        } catch (ObjectDisposedException) { }
        // A new token source is made for each worker, and its token is passed as the thread start
        // argument.
        _cts = new CancellationTokenSource();
        _autoThread = new Thread(arg => {
          _log.DebugFormat("Thread start: '{0}'", "AutoInformationSend");
          // The start argument is typed as object and must unbox to a CancellationToken; otherwise
          // the thread logs and ends.
          if (!(arg is CancellationToken token)) {
            _log.Error("Argument arg not with type CancellationToken");
            return;
          }

          // The lambda reads the static _autoThread field, so this check looks at whichever thread
          // the field holds when it runs.
          if (!_autoThread.IsAlive) {
            _log.Info("_autoThread.IsAlive:" + _autoThread.IsAlive);
            return;
          }

          _log.Info("开始自动发送商品信息任务");
          try {
            // 先进行等待
            token.WaitHandle.WaitOne(waitTime);

            // Style 0 with the goods carousel off only gets one clearing message, and then the
            // worker ends without building a queue.
            if (!App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.DoubleScreen.IsCarousel && App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.DoubleScreen.StyleIndex == 0) {
              // 清空屏幕数据
              var model = new SocketModel<CarouselSlide>(new CarouselSlide(CarouselDataType.TwoColumnsTextArray, null, false));
              // Messages are JSON with a fixed date format and are not awaited, so sends can
              // overlap with the next step.
              SocketServerHelper.SendMessageAsync(JsonUtil.ObjectToJson(model, "yyyy-MM-dd HH:mm:ss"));
              _log.Info("样式1，且不进行商品轮播：自动发送空的轮播数据，自动发送商品信息任务结束");
              return;
            }

            if (!_autoThread.IsAlive) {
              _log.Info("_autoThread.IsAlive:" + _autoThread.IsAlive);
              return;
            }

            // 生成
            _displayQueue = GenerateDisplayQueue();

            // A clearing message is sent first so that the screen drops old rows before the new
            // batches arrive.
            var initModel = new SocketModel<CarouselSlide>(new CarouselSlide(CarouselDataType.TwoColumnsTextArray, null, false));
            SocketServerHelper.SendMessageAsync(JsonUtil.ObjectToJson(initModel, "yyyy-MM-dd HH:mm:ss"));
            // 再发送数据
            while (!token.IsCancellationRequested) {
              // Takes up to four rows. A null or empty result means the queue is exhausted and the
              // loop ends. For example, 10 rows are sent as batches of 4, 4 and 2.
              var list = GetProductInformation(4);
              if (list == null || !list.Any()) { break; }
              var model = new SocketModel<CarouselSlide>(new CarouselSlide(list));
              SocketServerHelper.SendMessageAsync(JsonUtil.ObjectToJson(model, "yyyy-MM-dd HH:mm:ss"));
              // Batches are half a second apart, and a cancel cuts the pause short.
              token.WaitHandle.WaitOne((int)new TimeSpan(0, 0, 0, 0, 500).TotalMilliseconds);
            }
            _log.Info("结束自动发送商品信息任务");
          } catch (Exception ex) {
            // Any exception ends the worker after logging; the fields keep the dead thread until
            // the next start or stop call.
            _log.Error(ex);
          }
          _log.DebugFormat("Thread end: '{0}'", "AutoInformationSend");
        });
        try {
          // As a background thread, the worker does not keep the process alive at shutdown.
          _autoThread.IsBackground = true;
          // If Start throws, both fields are reset so that a later call can try again from a clean
          // state.
          _autoThread.Start(_cts.Token);
        } catch (Exception ex) {
          _log.Error("AutoInformationSend 异常", ex);
          try {
            _cts?.Dispose();
          } catch (ObjectDisposedException) { }
          _cts = null;
          _autoThread = null;
        }
      }
    }

    public static void StopAutoInformationSend() {
      // Cancel is issued even when no thread is running; the fields are cleared only when a live
      // thread was found.
      _cts?.Cancel();
      if (_autoThread != null && _autoThread.IsAlive) {
        // check工作线程是否退出的，以确保下次启动时不会卡住
        if (!_autoThread.Join(TimeSpan.FromSeconds(5))) {
          _log.Warn("StopAutoInformationSend: 工作线程在 5 秒内未退出");
        }

        try {
          _cts?.Dispose();
        } catch (ObjectDisposedException) { }
        _cts = null;
        _autoThread = null;
      }
    }
    #endregion

    #region # M:通用配置信息的参数组装
    /// <summary>
    /// 通用配置信息的参数组装
    /// </summary>
    /// <returns></returns>
    public static ScreenConfig CommonConfigInformation(Action<string> downloadCallback) {
      if (!Directory.Exists(_networkScreenDir)) { Directory.CreateDirectory(_networkScreenDir); }
      var optScreen = App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.DoubleScreen;
      // StyleIndex 1 selects the second style, and any other value falls back to the first.
      var cds = new ScreenConfig {
        Style = optScreen.StyleIndex == 1 ? ScreenStyle.SecondStyle : ScreenStyle.FirstStyle,
        IsShowAdCarousel = optScreen.IsDynamicAdvMode,
        IsAdCarouselFullScreen = optScreen.IsADScreenMode,
        Title = App.Components.PosTrade.CurrUserLogin.BranchName,
        DisplaySubtotal = optScreen.DisplaySubtotal,
        IsShowGoodsCarousel = optScreen.IsCarousel,
      };
      // The local logo in the data folder is the default; in network mode, the branch photo can
      // replace it further down.
      var logoImgPath = Path.Combine(SystemFilePath.DirData, "LOGO.jpg");
      if (File.Exists(logoImgPath)) { cds.LogoPath = logoImgPath; }
      cds.CarouselInterval = optScreen.ShowTime * 1000;
      // All three text rows are sent when at least one of them is non-blank, blanks included, so
      // each line keeps its position; when all are blank, the content stays unset.
      if (cds.Style == ScreenStyle.FirstStyle) {
        cds.Subtitles = new List<string> { optScreen.Titlename };
        if (!string.IsNullOrWhiteSpace(optScreen.FirstRowInfo) || !string.IsNullOrWhiteSpace(optScreen.SecondRowInfo) || !string.IsNullOrWhiteSpace(optScreen.ThirdRowInfo))
          cds.TextDisplayAreaContent = new List<string> { optScreen.FirstRowInfo, optScreen.SecondRowInfo, optScreen.ThirdRowInfo };
      }
      // The second style shows certificates and custom images. In local mode they come from the
      // options; in network mode the branch values below can replace them.
      if (cds.Style == ScreenStyle.SecondStyle) {
        cds.HealthCertificatePath = optScreen.HealthCertificate;
        cds.BusinessLicensePath = optScreen.BusinessLicense;
        if (!optScreen.isNetWorkScreens) {
          cds.CustomImage1Path = optScreen.CustomImage1;
          cds.CustomImage2Path = optScreen.CustomImage2;
        }
        // This store block follows the same rules as GetStoreInformation: a zero rating becomes 5,
        // and a blank name triggers the login fallback. Keep the two in step.
        if (App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.EvalScreen.data != null) {
          cds.Store.Rating = (float)App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.EvalScreen.data.branchScore;
          if (App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.EvalScreen.data.branch != null) {
            cds.Store.StoreName = App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.EvalScreen.data.branch.name;
            cds.Store.EmployeeName = App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.EvalScreen.data.branch.code;
          }
        }
        if (cds.Store.Rating == 0) { cds.Store.Rating = 5; }
        if (string.IsNullOrWhiteSpace(cds.Store.StoreName) || string.IsNullOrWhiteSpace(cds.Store.EmployeeName)) {
          cds.Store.StoreName = App.Components.PosTrade.CurrUserLogin.BranchName;
          if (App.Components.PosTrade.CurrUserLogin.CurrentUserRight != null) {
            cds.Store.EmployeeName = App.Components.PosTrade.CurrUserLogin.CurrentUserRight.CashierName;
          }
        }
        // The rating QR image uses a fixed name and is created only when that file is absent, so
        // an existing file is reused as is.
        var qrCodePath = Path.Combine(_networkScreenDir, UseMD5.GetMd5Str("RatingQRCode") + ".png");
        if (!File.Exists(qrCodePath)) { CdsNetworkDataHandler.CreateEvaluateImage(qrCodePath); }
        cds.Store.RatingQRCodeImagePath = qrCodePath;
      }

      // The ad source rules match AdScreenConfig, but here the download callback is passed and the
      // result goes to AdCarouselSources.
      if (!optScreen.isNetWorkScreens) {
        if (optScreen.IsShowVideo) {
          if (optScreen.VideoInfos != null && optScreen.VideoInfos.Count > 0) {
            cds.AdCarouselSources = optScreen.VideoInfos.Select(video => new CarouselSlide(CarouselDataType.Video, video.FullName));
          }
        } else {
          if (Directory.Exists(optScreen.Dir)) {
            var files = Directory.GetFiles(optScreen.Dir, "*.*", SearchOption.AllDirectories);
            var allowedExt = new[] { "jpg", "jpeg", "bmp", "png" };
            var items = files.Where(filePath => allowedExt.Contains(Regex.Match(filePath, @"^(?:.*\.)(?<ext>.+?)$").Groups["ext"].Value.ToLower())).Select(filePath => new CarouselSlide(CarouselDataType.Image, filePath)).ToList();
            cds.AdCarouselSources = items;
          }
        }
      } else {
        if (App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.EvalScreen.data != null) {
          // Branch paths are appended to Backtracking plus "/upload". For example, a photo path
          // "/a.jpg" is fetched from Backtracking + "/upload/a.jpg".
          var cdnUrl = PosServiceConfig.Backtracking + "/upload";
          if (App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.EvalScreen.data.branch != null) {
            var branch = App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.EvalScreen.data.branch;
            var isAgricultural = App.Components.PosTrade.CurrUserLogin.CommercialType == CommercialType.Agricultural; // 是否农业
            // The branch certificate is used when the store is agricultural or the local option is
            // blank, as long as the branch has a path. An agricultural store without one gets an
            // empty path; otherwise the option value set above stays.
            if ((isAgricultural || string.IsNullOrWhiteSpace(optScreen.HealthCertificate)) && !string.IsNullOrWhiteSpace(branch.healthCertificatePath)) {
              var destination = Path.Combine(_networkScreenDir, UseMD5.GetMd5Str(cdnUrl + branch.healthCertificatePath) + ".jpg");
              if (!File.Exists(destination)) {
                CdsNetworkDataHandler.FileDownloadAsync(cdnUrl + branch.healthCertificatePath, destination, downloadCallback);
              }
              cds.HealthCertificatePath = destination;
            }
            else if (isAgricultural) {
              cds.HealthCertificatePath = string.Empty;
            }
            // The business license follows the same rule as the health certificate, using the
            // matching option and branch fields.
            if ((isAgricultural || string.IsNullOrWhiteSpace(optScreen.BusinessLicense)) && !string.IsNullOrWhiteSpace(branch.businessLicensePath)) {
              var destination = Path.Combine(_networkScreenDir, UseMD5.GetMd5Str(cdnUrl + branch.businessLicensePath) + ".jpg");
              if (!File.Exists(destination)) {
                CdsNetworkDataHandler.FileDownloadAsync(cdnUrl + branch.businessLicensePath, destination, downloadCallback);
              }
              cds.BusinessLicensePath = destination;
            }
            else if (isAgricultural) {
              cds.BusinessLicensePath = string.Empty;
            }
            // In network mode, the custom images always come from the branch; a blank value sets
            // an empty path and clears the local choice.
            if (!string.IsNullOrWhiteSpace(branch.customPictureOne)) {
              var destination = Path.Combine(_networkScreenDir, UseMD5.GetMd5Str(cdnUrl + branch.customPictureOne) + ".jpg");
              if (!File.Exists(destination)) {
                CdsNetworkDataHandler.FileDownloadAsync(cdnUrl + branch.customPictureOne, destination, downloadCallback);
              }
              cds.CustomImage1Path = destination;
            } else {
              cds.CustomImage1Path = string.Empty;
            }
            if (!string.IsNullOrWhiteSpace(branch.customPictureTwo)) {
              var destination = Path.Combine(_networkScreenDir, UseMD5.GetMd5Str(cdnUrl + branch.customPictureTwo) + ".jpg");
              if (!File.Exists(destination)) {
                CdsNetworkDataHandler.FileDownloadAsync(cdnUrl + branch.customPictureTwo, destination, downloadCallback);
              }
              cds.CustomImage2Path = destination;
            } else {
              cds.CustomImage2Path = string.Empty;
            }
            // The photo is checked only for null, not blank, and when present it replaces the
            // local logo.
            if (branch.photo != null) {
              var destination = Path.Combine(_networkScreenDir, UseMD5.GetMd5Str(cdnUrl + branch.photo) + ".jpg");
              if (!File.Exists(destination)) {
                CdsNetworkDataHandler.FileDownloadAsync(cdnUrl + branch.photo, destination, downloadCallback);
              }
              cds.LogoPath = destination;
            }
          }
        }
        // The carousel is rebuilt from the active network entries; with none, AdCarouselSources
        // stays unset.
        if (App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.NetWorkScreen.data != null) {
          var data = App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.NetWorkScreen.data.Where(p => p.isDeleted == false && p.endDate > DateTime.Now).ToList();
          if (data != null && data.Count > 0) {
            // 获取轮播图
            var items = new List<CarouselSlide>();
            foreach (var item in data) {
              var destination = Path.Combine(_networkScreenDir, UseMD5.GetMd5Str(item.id + item.resourceUrl) + (item.mediaType == "video" ? ".mp4" : ".jpg"));
              if (!File.Exists(destination)) {
                CdsNetworkDataHandler.FileDownloadAsync(item.resourceUrl, destination, downloadCallback);
              }

              items.Add(new CarouselSlide(item.mediaType == "video" ? CarouselDataType.Video : CarouselDataType.Image, destination));
            }
            cds.AdCarouselSources = items;
          }
        }
      }
      return cds;
    }
    #endregion

    #region # M:获取副屏信息更新的数据模型 —— GetInformationUpdateModel()
    /// <summary>
    /// 获取副屏信息更新的数据模型
    /// </summary>
    /// <param name="updateType"></param>
    /// <param name="downloadCallback"></param>
    /// <returns></returns>
    public static ScreenUpdate GetInformationUpdateModel(ScreenUpdateType updateType = ScreenUpdateType.All, Action<string> downloadCallback = null) {
      // The type is a flag set, and each bit present fills its own part of the model. For example,
      // OnlyStoreNameAndLogo combined with OnlyCarousel fills the name, the logo and the carousel,
      // but not the certificates.
      if (!Directory.Exists(_networkScreenDir)) { Directory.CreateDirectory(_networkScreenDir); }
      var model = new ScreenUpdate {
        UpdateType = updateType
      };
      if ((updateType & ScreenUpdateType.OnlyStoreNameAndLogo) > 0) {
        model.StoreName = App.Components.PosTrade.CurrUserLogin.BranchName;
        var logo = Path.Combine(SystemFilePath.DirData, "LOGO.jpg");
        // An empty string rather than null is sent when no logo exists, so the screen gets an
        // explicit empty value.
        model.LogoPath = File.Exists(logo) ? logo : string.Empty;
      }
      if ((updateType & ScreenUpdateType.OnlyEvalScreen) > 0) {
        EvalScreenInformationUpdate(model, downloadCallback);
      }
      if ((updateType & ScreenUpdateType.OnlyCarousel) > 0) {
        CarouselInformationUpdate(model, downloadCallback);
      }
      // The LoginPage bit is checked last and replaces UpdateType with LoginPage alone, keeping
      // any parts already filled.
      if ((updateType & ScreenUpdateType.LoginPage) > 0) {
        model.UpdateType = ScreenUpdateType.LoginPage;
      }
      return model;
    }

    /// <summary>
    /// 获取轮播信息更新
    /// </summary>
    /// <param name="model"></param>
    /// <param name="downloadCallback"></param>
    private static void CarouselInformationUpdate(ScreenUpdate model, Action<string> downloadCallback = null) {
      // Unlike CommonConfigInformation, this method does not check the local or network mode, and
      // it leaves CarouselSources null when no entry is active.
      if (App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.NetWorkScreen.data != null) {
        var data = App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.NetWorkScreen.data.Where(p => p.isDeleted == false && p.endDate > DateTime.Now).ToList();
        if (data.Count > 0) {
          // 获取轮播图
          var items = new List<CarouselSlide>();
          foreach (var item in data) {
            var destination = Path.Combine(_networkScreenDir, UseMD5.GetMd5Str(item.id + item.resourceUrl) + (item.mediaType == "video" ? ".mp4" : ".jpg"));
            if (!File.Exists(destination)) {
              CdsNetworkDataHandler.FileDownloadAsync(item.resourceUrl, destination, downloadCallback);
            }

            items.Add(new CarouselSlide(item.mediaType == "video" ? CarouselDataType.Video : CarouselDataType.Image, destination));
          }
          model.CarouselSources = items;
        }
      }
    }

    /// <summary>
    /// 获取评分屏信息更新
    /// </summary>
    /// <param name="model"></param>
    /// <param name="downloadCallback"></param>
    private static void EvalScreenInformationUpdate(ScreenUpdate model, Action<string> downloadCallback = null) {
      // Only image paths are set here; the rating and store names are not part of this update.
      if (App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.EvalScreen != null && App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.EvalScreen.data != null) {
        var cdnUrl = PosServiceConfig.Backtracking + "/upload";
        if (App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.EvalScreen.data.branch != null) {
          var opt = App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.DoubleScreen;
          var branch = App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.EvalScreen.data.branch;
          var isAgricultural = App.Components.PosTrade.CurrUserLogin.CommercialType == CommercialType.Agricultural; // 是否农业
          // This is the same certificate rule as in CommonConfigInformation. However, when a
          // non-agricultural store has the local option set, the path is left unset here instead
          // of taking the option value.
          if ((isAgricultural || string.IsNullOrWhiteSpace(opt.HealthCertificate)) && !string.IsNullOrWhiteSpace(branch.healthCertificatePath)) {
            var destination = Path.Combine(_networkScreenDir, UseMD5.GetMd5Str(cdnUrl + branch.healthCertificatePath) + ".jpg");
            if (!File.Exists(destination)) {
              CdsNetworkDataHandler.FileDownloadAsync(cdnUrl + branch.healthCertificatePath, destination, downloadCallback);
            }
            model.HealthCertificatePath = destination;
          }
          else if (isAgricultural) {
            model.HealthCertificatePath = string.Empty;
          }
          if ((isAgricultural || string.IsNullOrWhiteSpace(opt.BusinessLicense)) && !string.IsNullOrWhiteSpace(branch.businessLicensePath)) {
            var destination = Path.Combine(_networkScreenDir, UseMD5.GetMd5Str(cdnUrl + branch.businessLicensePath) + ".jpg");
            if (!File.Exists(destination)) {
              CdsNetworkDataHandler.FileDownloadAsync(cdnUrl + branch.businessLicensePath, destination, downloadCallback);
            }
            model.BusinessLicensePath = destination;
          }
          else if (isAgricultural) {
            model.BusinessLicensePath = string.Empty;
          }
          if (!string.IsNullOrWhiteSpace(branch.customPictureOne)) {
            var destination = Path.Combine(_networkScreenDir, UseMD5.GetMd5Str(cdnUrl + branch.customPictureOne) + ".jpg");
            if (!File.Exists(destination)) {
              CdsNetworkDataHandler.FileDownloadAsync(cdnUrl + branch.customPictureOne, destination, downloadCallback);
            }
            model.CustomImage1Path = destination;
          } else {
            model.CustomImage1Path = string.Empty;
          }
          if (!string.IsNullOrWhiteSpace(branch.customPictureTwo)) {
            var destination = Path.Combine(_networkScreenDir, UseMD5.GetMd5Str(cdnUrl + branch.customPictureTwo) + ".jpg");
            if (!File.Exists(destination)) {
              CdsNetworkDataHandler.FileDownloadAsync(cdnUrl + branch.customPictureTwo, destination, downloadCallback);
            }
            model.CustomImage2Path = destination;
          } else {
            model.CustomImage2Path = string.Empty;
          }
          // The branch photo is sent as the logo and overrides any logo set by the store name and
          // logo part when both bits are present.
          if (branch.photo != null) {
            var destination = Path.Combine(_networkScreenDir, UseMD5.GetMd5Str(cdnUrl + branch.photo) + ".jpg");
            if (!File.Exists(destination)) {
              CdsNetworkDataHandler.FileDownloadAsync(cdnUrl + branch.photo, destination, downloadCallback);
            }
            model.LogoPath = destination;
          }
        }
      }
    }
    #endregion

    #region # 获取收银端商品信息 —— GetProductInformation(int infoSize)
    /// <summary>
    /// 获取商品信息
    /// </summary>
    /// <param name="infoSize">显示商品数</param>
    /// <returns></returns>
    private static List<TwoColumnsText> GetProductInformation(int infoSize) {
      // Rows are removed from the shared queue as they are read, so each row is sent once. An
      // empty or missing queue returns null rather than an empty list.
      List<TwoColumnsText> list = null;
      if (_displayQueue != null) {
        // The size is capped by what remains. For example, 6 rows read 4 at a time give 4, then 2,
        // then null.
        infoSize = Math.Min(infoSize, _displayQueue.Count());
        if (infoSize > 0) {
          list = new List<TwoColumnsText>();
          for (var i = 0; i < infoSize; i++) {
            list.Add(_displayQueue.Dequeue());
          }
        }
      }
      return list;
    }
    #endregion

    #region # 备注字符串组装 —— GetRemarks(RetailProdInfo retailInfo)
    /// <summary>
    /// 备注字符串组装
    /// </summary>
    /// <param name="retailInfo"></param>
    /// <returns></returns>
    private static string GetRemarks(RetailProdInfo retailInfo) {
      // The notice is wrapped in brackets and joined to the spec description with "+", skipping
      // blank parts. For example, "Hot" and "Large" give "[Hot]+Large", description alone gives
      // "Large", and both blank give an empty string.
      var nb = string.Empty;
      if (!string.IsNullOrWhiteSpace(retailInfo.SpecNotice)) {
        nb = "[" + retailInfo.SpecNotice + "]";
      }
      return string.Join("+", new[] { nb, retailInfo.SpecsDescription }.Where(str => !string.IsNullOrWhiteSpace(str)));
    }

    /// <summary>
    /// 获取小计金额
    /// </summary>
    /// <param name="retailInfo"></param>
    /// <returns></returns>
    private static decimal GetTotalPrice(RetailProdInfo retailInfo) {
      // Two signs combine here: a refund trade flips the whole amount, and a refunded line flips
      // its quantity. For example, a refunded line of quantity 2 in a refund trade ends up
      // positive.
      var int1 = App.Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -1 : 1;
      var decimal1 = retailInfo.Quantity * (retailInfo.IsRefund ? -1 : 1);
      string str;
      if (retailInfo.IsFree) {
        // Free items are priced by flavor_price, not by the sale price. For example, 1.5 × 2 gives
        // "3".
        str = Math.Round(retailInfo.flavor_price * decimal1 * int1, 2, MidpointRounding.AwayFromZero).ToString("0.##");
      } else if (retailInfo.Isweigh == "1" && retailInfo.isTiWeight) {
        // && binds tighter than ||. The barcode total is trusted for a 13-character code when
        // isAmountCode is set, or for an 18-character code when ScaleTotalType is 0, or 2 with a
        // changeable price.
        if (retailInfo.BarCode.Length == 13 && App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.isAmountCode || retailInfo.BarCode.Length == 18 && (App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 0 || (App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.ScaleTotalType == 2 && retailInfo.IsAllowChangePrice))) {
          // The unit price on the passed item is overwritten with Total divided by Quantity, and a
          // zero quantity skips this step.
          if (retailInfo.Quantity > 0) { retailInfo.SalePriceActual = retailInfo.Total / retailInfo.Quantity; }
          str = Math.Round(retailInfo.Total * int1, 2, MidpointRounding.AwayFromZero).ToString("0.##");
        } else if (!App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnCutDegree != 0 && App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.WeightnAutoCut != 0) {
          str = Math.Round(retailInfo.Total * int1, 2, MidpointRounding.AwayFromZero).ToString("0.##");
        } else {
          // The amount is recomputed and written back to the item's Total. For example, 12.5 ×
          // 0.333 = 4.1625 rounds to 4.16, and Total becomes 4.16.
          str = Math.Round(retailInfo.SalePriceActual * decimal1 * int1, 2, MidpointRounding.AwayFromZero).ToString("0.##");
          decimal tmpTotal;
          if (decimal.TryParse(str, out tmpTotal)) {
            retailInfo.Total = tmpTotal;
          }
        }
      } else if (App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.RoundRange == 1 && App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.nCutDegree != 0 && App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 0 && App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != 4) {
        str = Math.Round(retailInfo.SalePriceActual * decimal1 * int1 - retailInfo.BarcodeSingleWipeOutAmount, 2, MidpointRounding.AwayFromZero).ToString("0.##");
      } else {
        str = Math.Round(retailInfo.SalePriceActual * decimal1 * int1, 2, MidpointRounding.AwayFromZero).ToString("0.##");
      }
      // Rounding is away from zero, so 2.345 becomes 2.35 and -2.345 becomes -2.35. The "0.##"
      // text is parsed back into a decimal.
      return decimal.Parse(str);
    }
    #endregion

    #region # 收银行数据标准格式化为显示行数据格式 —— ShoppingCartDataFormat(List<RetailProdInfo> retailProductInfos)
    /// <summary>
    /// 收银商品行引用格式标准化
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    private static List<string> StandardizedTagsCollection(RetailProdInfo info) {

      List<string> msg = new List<string>();

      // The free tag comes first, followed by at most one promotion label. PromotionInfo is read
      // without a null check, so it must be set on every line.
      if (info.IsFree) { msg.Add("赠送"); }
      switch (info.PromotionInfo.PromotionType) {
        case 7: msg.Add("满减"); break;
        case 0x67: msg.Add("满赠"); break;
        case 4: msg.Add("买赠"); break;
        case 6: msg.Add("奇偶"); break;
        case 11: msg.Add("单品"); break;
        // Code 5 and any unlisted code add no label.
        case 5: break;
      }
      return msg;
    }

    /// <summary>
    /// 商品数据转换
    /// </summary>
    /// <returns></returns>
    public static ShoppingCart ShoppingCartDataFormat(List<RetailProdInfo> retailProductInfos,decimal? total = null,decimal? dscTotal = null) {
      // A null list returns a cart with only its default values.
      var cds = new ShoppingCart();
      if (retailProductInfos != null) {
        // Deleted rows are always removed. Package-retail rows are removed only when package
        // details are hidden.
        retailProductInfos = retailProductInfos.Where(p => {
          if (p.IsDel == true) { return false; }
          if (p.IsPackageRetail && App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowPackDetail == false) { return false; }
          return true;
        }).ToList();
        if (total != null) {
          // A passed total is used, except that an empty list after filtering shows zero.
          cds.Payment.TotalPrice = retailProductInfos.Any() == false ? decimal.Zero : total.Value;
        } else {
          // The absolute payment amount is signed by trade type, so 25 becomes -25 in a refund
          // trade.
          cds.Payment.TotalPrice = retailProductInfos.Count == 0 ? decimal.Zero : Math.Abs(App.Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo.PaymentTotalAmount) * (App.Components.PosTrade.CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? -1 : 1);
        }
        if (dscTotal != null) {
          cds.Payment.DiscountPrice = retailProductInfos.Any() == false ? decimal.Zero : dscTotal.Value;
        } else {
          cds.Payment.DiscountPrice = retailProductInfos.Any() == false ? decimal.Zero : GetDscTotal;
        }
        // Package-retail rows are left out of the count. A weighed item with PriceType "0" counts
        // as 1, and other rows count their quantity rounded to NumShow places, negated when
        // refunded. For example, quantity 3, a 0.75 kg weighed item and a refunded row of 1 give
        // 3.
        cds.PackageCount = retailProductInfos.Where(p => p.IsPackageRetail == false).Sum(item => {
          return Math.Round(item.IsDel || item.IsPackageRetail ? decimal.Zero : item.Isweigh == "1" && item.PriceType == "0" ? decimal.One : item.Quantity, App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow, MidpointRounding.AwayFromZero) * (item.IsRefund ? -1 : 1);
        });
        // Items is a deferred Select, so GetTotalPrice, which can change SalePriceActual and
        // Total, runs again each time Items is enumerated.
        cds.Items = retailProductInfos.Select(item => {
          var shopItem = new ShoppingCartItem();
          shopItem.Name = item.GoodsName;
          shopItem.Remarks = GetRemarks(item);
          shopItem.Quantity = Math.Round(item.Quantity * (item.IsRefund ? -1 : 1), App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow, MidpointRounding.AwayFromZero);
          // The price is formatted with two decimals. TrimEnd removes the slash when the unit is
          // empty, so "12.50/kg" with no unit becomes "12.50".
          shopItem.UnitPrice = (item.SalePriceActual.ToString("F2") + @"/" + item.UnitName).TrimEnd('/');
          shopItem.TotalPrice = GetTotalPrice(item);
          // The line discount is the sum of six separate discount fields.
          shopItem.DscTotalPrice = item.MljTotal + item.DscTotal + item.DscZhengDan + item.AutoDsc + item.DscQuantity + item.CoupnDsc;
          shopItem.Tags = StandardizedTagsCollection(item);
          return shopItem;
        });
      }
      return cds;
    }
    #endregion

    #region # 获取副屏数据处理

    /// <summary>
    /// 获取当前副屏商品信息
    /// </summary>
    /// <param name="goodsInfo"></param>
    /// <returns></returns>
    public static GoodsInfo GetLastGoodsInformation(GoodsInfo goodsInfo) {
      // A null input also returns ClearAll; updates other than Add pass through without any file
      // check.
      if (goodsInfo != null) {
        // An Add update whose image file is missing is turned into a ClearAll update so the
        // screen does not load an absent file.
        if (goodsInfo.UpdateType != GoodsUpdateType.Add || File.Exists(goodsInfo.GoodsImagePath)) {
          return goodsInfo;
        }
      }
      return new GoodsInfo { UpdateType = GoodsUpdateType.ClearAll };
    }

    /// <summary>
    /// 获取支付二维码弹窗信息
    /// </summary>
    /// <param name="title"></param>
    /// <param name="url"></param>
    /// <param name="tip"></param>
    /// <returns></returns>
    public static QRCodePopup PopupQrCodeGeneration(string title, string url, string tip) {
      // A blank URL skips image creation, and the popup is returned with a null QRCode path.
      string tmpPopupQrCodeImagePath = null;
      if (!string.IsNullOrWhiteSpace(url)) {
        try {
          tmpPopupQrCodeImagePath = Path.Combine(SystemFilePath.DirBin, @"tmpPopupQRCode.png");
          // The fixed file is opened with OpenOrCreate, so each new image is written from the
          // start of the existing file.
          using (var fs = new FileStream(tmpPopupQrCodeImagePath, FileMode.OpenOrCreate)) {
            using (var bp = PosPrintBitmap.CreateQRCode_Advanced(url, Color.Black, Color.Transparent, 50)) {
              bp.Save(fs, ImageFormat.Png);
            }
          }
        } catch (Exception ex) {
          // If the fixed file cannot be written, for example because it is in use, the image is
          // written to a new file named with a yyyyMMddHHmmss timestamp. A second failure is not
          // caught and reaches the caller.
          _log.Debug("生成QRCode出错,尝试重新生成新文件。错误原因：" + ex.Message);
          tmpPopupQrCodeImagePath = "tmpPopupQRCode" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".png";

          tmpPopupQrCodeImagePath = Path.Combine(SystemFilePath.DirBin, tmpPopupQrCodeImagePath);
          using (var fs = new FileStream(tmpPopupQrCodeImagePath, FileMode.OpenOrCreate)) {
            using (var bp = PosPrintBitmap.CreateQRCode_Advanced(url, Color.Black, Color.Transparent, 50)) {
              bp.Save(fs, ImageFormat.Png);
            }
          }
        }
      }
      // Title and tip are passed through unchanged; only the QR path is produced here.
      return new QRCodePopup {
        Title = title,
        QRCode = tmpPopupQrCodeImagePath,
        Tip = tip
      };
    }
    #endregion
  }
}
