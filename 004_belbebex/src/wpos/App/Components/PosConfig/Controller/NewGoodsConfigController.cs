/*
 * Drives the goods configuration panel through one shared instance. That instance holds a
 * NewClassification view, fills it from cached category data and the logged-in user's display
 * options, and opens a property dialog when a goods button is clicked. A view must be supplied
 * through the view-taking GetInstance overload before InitpCenterRight, IsRefresh or
 * BodyButtonClick run, because they read the stored view directly.
 */
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.Service.melnolia.Cache;
using System;

namespace belbebex.wpos.App.Components.PosConfig.Controller
{
    /// <summary>
    /// NewGoodsConfigController 商品配置控制类
    /// </summary>
    public   class NewGoodsConfigController
    {
          

        private NewClassification _clsProdView;


        NewGoodsConfigController()
        {
        }
        static NewGoodsConfigController  _singleton;

        /// <summary>
        /// Returns the shared instance without setting a view, so an instance first created here
        /// has a null view.
        /// </summary>
        public static NewGoodsConfigController GetInstance()
        {
            if (_singleton == null)
            {
                _singleton  = new NewGoodsConfigController();
            }
            return _singleton ;
        }
        /// <summary>
        /// Each call replaces the stored view, so the view from the latest call is the one that
        /// later refreshes and dialogs use.
        /// </summary>
        public static NewGoodsConfigController GetInstance(NewClassification mclsProdView)
        {
            if (_singleton == null)
            {
                _singleton = new NewGoodsConfigController();
            }
            _singleton._clsProdView  = mclsProdView;
            return _singleton;
        }

       /// <summary>
        /// 初始化中间商品组建面板
       /// </summary>
        public void InitpCenterRight()
        {
            _clsProdView.CategoryShowModeEnum = CurrCache.currCategoryMode;
            _clsProdView.ShowModeEnum = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ImageShow;
            _clsProdView.FontSize = CurrUserLogin.CurrReadAllOpt.PosOptPrm.FontSizeBtnGoods;
            _clsProdView.SetInitData(CurrCache.FirstCategoryCacheModels);
        }

        public void BodyButtonClick(object sender, EventArgs e)
        {
            var gbtn = sender as pos.ui.Controls.GoodsBtn;
            if (gbtn != null)
            {
               
                GoodTemp gt=new GoodTemp() ;

                if (gbtn!=null)
                {
                    // If the Tag is not a GoodTemp, the as cast yields null and no dialog is
                    // shown.
                    gt= gbtn.Tag as GoodTemp;
                }
              
                if (gt != null)
                {
                    NewGoodsProperty gp = new NewGoodsProperty() { Tag = gt };

                    // Opens a modal dialog owned by the form that contains the shared view.
                    gp.ShowDialog(_singleton._clsProdView.FindForm());
                }
            }
        }

        public void IsRefresh()
        {
            InitpCenterRight();
        }

        
    }
}
