/*
 * Polls an IC card reader on a BackgroundWorker so that reading does not block the form. The
 * constructor picks a reader through CardFactory and wires the worker's handlers. Start resets the
 * stop event and launches DoWork, which reads once, then waits 500 ms, until Stop sets the event.
 * Each result goes into the shared _cardNo field and is announced through ReportProgress. The
 * progress handler then raises ReadCardNoEvent with that value while the owner form is still
 * alive, on the thread that called Start when that thread has a WinForms context.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using log4net;
using belbebex.wpos.App.Components.SystemSetting;
using belbebex.wpos.App.Components.SystemSetting.Card;

namespace belbebex.pos.equipments.ic
{
    /// <summary>
    /// 读IC卡，使用backgroudworker是想防止程序lock住
    /// </summary>
    public class IcCardReadingWorker : IDisposable
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(IcCardReadingWorker));

        public event ReadCardNoEventHandler ReadCardNoEvent;

        private readonly BackgroundWorker _worker = new BackgroundWorker();
        /// <summary>
        /// The event both paces the poll loop through its 500 ms wait and ends the loop once set.
        /// </summary>
        private readonly ManualResetEvent _stopEvent = new ManualResetEvent(false);
        private readonly object _locker = new object();

        private readonly Form _owner;

        private readonly IcCardOptions _options;

        /// <summary>
        /// Written on the worker thread just before each ReportProgress and read in the progress
        /// handler.
        /// </summary>
        private string _cardNo;
        private readonly ICard _reader;

        public IcCardReadingWorker(Form owner, IcCardOptions options)
        {
            _owner = owner;
            _options = options;
            CardFactory cardF = new CardFactory();
            _reader = cardF.GetInstance(options.ReaderType);

            _worker.WorkerReportsProgress = true;
            _worker.WorkerSupportsCancellation = true;

            _worker.DoWork += ReadIcCard_DoWork;
            _worker.ProgressChanged += ReadIcCard_ProgressChangedHandler;
            _worker.RunWorkerCompleted += ReadIcCard_RunWorkerCompletedHandler;
        }

        public void Dispose()
        {
            _worker.Dispose();
            _stopEvent.Dispose();
        }

        public void Start()
        {
            // The unlocked check is a fast path; the check inside the lock keeps two callers from
            // both calling RunWorkerAsync, which throws while the worker is busy.
            if (_worker.IsBusy)
                return;

            lock (_locker)
            {
                if (!_worker.IsBusy)
                {
                    // Without this reset, a stop event left set by an earlier Stop would end the
                    // new loop after its first read.
                    _stopEvent.Reset();
                    _worker.RunWorkerAsync();
                }
            }
        }

        public void Stop()
        {
            // Because the event is set before CancelAsync, a stop during a read or wait usually
            // ends the loop through the while test, and DoWork then returns without setting
            // e.Cancel.
            _stopEvent.Set();

            _worker?.CancelAsync();
        }

        private void ReadIcCard_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            if (worker == null)
                return;

            _log.Debug("Worker started");
            do
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    _log.Debug("Worker ended");
                    return;
                }

                // Progress is reported after every read, even when ReadCardNo returns null, so
                // subscribers also receive null for a poll with no card.
                try
                {
                    _cardNo = ReadCardNo();

                    worker.ReportProgress(0);
                }
                catch (Exception ex)
                {
                    // The exception is only logged, so one failed read does not end the polling
                    // loop.
                    _log.Error("ReadIcCard_DoWork 发生异常", ex);
                }
            } while (!_stopEvent.WaitOne(500));
        }

        private void ReadIcCard_ProgressChangedHandler(object sender, ProgressChangedEventArgs args)
        {
            // Skips the event once the owner form is gone or has no handle, so subscribers are not
            // called for a closed form.
            if (_owner == null || _owner.IsDisposed || _owner.Disposing || !_owner.IsHandleCreated)
            {
                _log.Debug("Owner form was closed or disposed early");
                return;
            }

            if (ReadCardNoEvent != null)
            {
                var e = new IcCardReadingEventArgs(_cardNo);
                ReadCardNoEvent(this, e);
            }
        }

        private void ReadIcCard_RunWorkerCompletedHandler(object sender, RunWorkerCompletedEventArgs args)
        {
            if (args.Cancelled)
            {
                _log.Debug("Worker was cancelled.");
                return;
            }

            if (args.Error != null)
            {
                _log.Error("Worker has exception.", args.Error);
                return;
            }

            _log.Debug("Worker completed normally.");
        }

        /// <summary>
        /// 读卡
        /// </summary>
        private string ReadCardNo()
        {
            // Without a driver every poll logs an error and yields null.
            if (null == _reader)
            {
                _log.Error("No card reader driver");
                return null;
            }
            string cardNoInfo = "";
            if (_reader.ReadCard("", ref cardNoInfo, _options.IsCustomConfig, _options.CardSector, _options.CardPiece, _options.CardNoLen))
            {
                // Counts the leading characters that are not ASCII letters or digits; if none
                // qualify, i equals the length and an empty string is returned.
                var i = cardNoInfo.ToCharArray().TakeWhile(c => !(
                                                               (c >= '0' && c <= '9') ||
                                                               (c >= 'A' && c <= 'Z') ||
                                                               (c >= 'a' && c <= 'z')
                                                              )).Count();
                // All of those leading characters are dropped: for "##A12", "A12" is returned.
                return cardNoInfo.Substring(i);
            }
            
            // When the read fails, only this exact no-device text from the reader is passed on;
            // any other failure gives null.
            if (cardNoInfo == "未检测到设备")
            {
                return cardNoInfo;
            }
            
            return null;
        }
    }
}
