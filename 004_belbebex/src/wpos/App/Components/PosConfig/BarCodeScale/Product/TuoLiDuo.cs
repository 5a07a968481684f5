/*
 * Adapts the shared scale interface to an MTScaleKey instance chosen in the constructor, which
 * does the file generation and transfer. DownPlu validates, asks it to write the goods file and
 * then to send it, and tags any message with the scale name. MakeHotKey validates and passes the
 * model straight through.
 */
using log4net;
using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Models;
using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Product.Middlewares;
using System;

namespace belbebex.wpos.App.Components.PosConfig.BarCodeScale.Product
{
    public class TuoLiDuo : BaseBarCodeScale
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(TuoLiDuo));

        private MTScaleKey _mtScaleKey;

        public TuoLiDuo(string barCodeScaleType)
        {
            // Only this exact type string selects RL00; any other value, including null, falls
            // back to Unknown.
            if (barCodeScaleType == $"托利多 ASC-JJ(RL00)")
            {
                _mtScaleKey = new MTScaleKey(MTScaleKey.MTScaleKeyType.RL00);
            }
            else
            {
                _mtScaleKey = new MTScaleKey(MTScaleKey.MTScaleKeyType.Unknown);
            }
        }

        /// <summary>
        /// 托利多称下发PLU
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override string DownPlu(DownDataModel model)
        {
            // 先校验下发pos数据
            var result = CheckDownPlu(model);
            if (!string.IsNullOrWhiteSpace(result))
            {
                return result;
            }
            try
            {
                // 生成Txt文件
                result = _mtScaleKey.GenerateTxtData(model.Goodses);
                // A non-empty message from file generation ends the call before anything is sent.
                if (!string.IsNullOrWhiteSpace(result))
                {
                    return AddScaleNameInfo(result, model.Name, model.Ip);
                }

                // result is blank here, so the transfer message becomes the whole result.
                result += _mtScaleKey.DownPlu(model);
            }
            catch (Exception ex)
            {
                result = ex.Message;
                _log.Error("托利多称下发失败！", ex);
            }
            result = AddScaleNameInfo(result, model.Name, model.Ip);
            return result;
        }

        /// <summary>
        /// 下发预置键
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override string MakeHotKey(MakeHotKeyModel model)
        {
            // 先校验下发pos数据
            var result = CheckMakeHotKey(model);
            if (!string.IsNullOrWhiteSpace(result))
            {
                return result;
            }
            return _mtScaleKey.MakeHotKey(model);
        }
    }
}
