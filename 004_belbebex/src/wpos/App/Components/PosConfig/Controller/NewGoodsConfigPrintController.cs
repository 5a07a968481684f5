/*
 * Keeps an in-memory selection of products and whole categories for a print plan, and keeps it in
 * step with a product-button view. A static factory builds the controller around the caller's row
 * list, which is stored by reference and changed in place. The factory also wires the search
 * button and text box, loads category data into the view and marks buttons that are already
 * chosen. Button clicks and searches add or remove product rows (idtype 1). When a category
 * becomes fully chosen, or stops being fully chosen, a category row (idtype 0, chooseid 0) is
 * added or removed, and the configured category display mode decides which level counts. The
 * parameterless GetInstance hands out the last built instance, so ReturnCheckdModels, SetChecked
 * and SetCheckedCategory can be called on it.
 */
using log4net;
using belbebex.pos.constant;
using belbebex.pos.goods.models;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.Service.melnolia.Cache;
using belbebex.wpos.Service.melnolia.Cache.GoodsCategory;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosConfig.Controller
{
    public class NewGoodsConfigPrintController
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewGoodsConfigPrintController));
        /// <summary>
        /// Product lookup used by search: it finds goods by code, turns a choice among several
        /// matches into an id through its ref argument, and loads a single product by id.
        /// </summary>
        public TradeProdBC _tradeProdBC = TradeProdBC.Instance;
        PosConfigBC _posConfigBc;
        /// <summary>
        /// Selection rows, the same list object the caller passed in, so every add and remove here
        /// is seen by the caller. Rows built here for a product have idtype 1 and chooseid set to
        /// the goods id. Rows standing for a whole category have idtype 0 and chooseid 0, with
        /// catid naming the category.
        /// </summary>
        List<PosPrintPlanGoodr> _goodrs;
        List<PriceTagCheckdModel> _deleteChoose;
        List<PriceTagCheckdModel> _addChooses;
        BtnEx _btnSearch;
        RadiusTextBoxEx _textSearch;
        NewClassification _clsProdView;
        /// <summary>
        /// Last controller built by the parameterized GetInstance; null until that has run, and
        /// each call replaces it.
        /// </summary>
        static NewGoodsConfigPrintController _singleton;
        public List<PosPrintPlanGoodr> Goodrs
        {
            get
            {
                // Collapses rows that repeat the same idtype, catid and chooseid, keeping the
                // first of each. Example: two product rows for goods 7 under category 3 come back
                // as one row.
                return _goodrs.GroupBy(x =>new {x.idtype,x.catid,x.chooseid}).Select(g => g.First()).ToList();
            }
        }
        /// <summary>
        /// 获取实例
        /// </summary>
        /// <returns></returns>
        public static NewGoodsConfigPrintController GetInstance()
        {
            // Returns null if the parameterized overload has not run yet.
            return _singleton;
        }
        /// <summary>
        /// When set, the view setup and AddAGoods use the prepacked category data instead of the
        /// regular data, and the view searches in PrePack mode.
        /// </summary>
        bool _isPlu;
        /// <summary>
        /// 获取实例
        /// </summary>
        /// <param name="posConfigBc">配置业务控制对象</param>
        /// <param name="bodyPanel">商品小票打印配置主页</param>
        /// <param name="btnSearch">搜索按钮</param>
        /// <param name="textSearch">搜索文本框</param>
        /// <param name="mclsProdView">个性化商品分类对象</param>
        /// <param name="isPlu">是否是plu则优先前置包(默认否)</param>
        /// <returns></returns>
        public static NewGoodsConfigPrintController GetInstance(PosConfigBC posConfigBc,
            List<PosPrintPlanGoodr> PosPrintPlanGoodrs, BtnEx btnSearch,
             RadiusTextBoxEx textSearch, NewClassification mclsProdView,bool isPlu=false)
        {
            // Each call builds a fresh controller. The two pending-choice lists start empty, while
            // the row list is the caller's own.
            _singleton = new NewGoodsConfigPrintController();
            _singleton._posConfigBc = posConfigBc;
            _singleton._goodrs = PosPrintPlanGoodrs;
            _singleton._deleteChoose = new List<PriceTagCheckdModel>();
            _singleton._addChooses = new List<PriceTagCheckdModel>();
            _singleton._btnSearch = btnSearch;
            _singleton._textSearch = textSearch;
            // BindEvent reads only the search controls, so it can run before the view is assigned.
            _singleton.BindEvent();
            _singleton._clsProdView = mclsProdView;
            _singleton._isPlu= isPlu;
            // Must come last: it reads both _clsProdView and _isPlu, which are assigned just
            // above.
            _singleton.InitpCenterRight();
            return _singleton;
        }

        private NewGoodsConfigPrintController()
        {
        }

        /// <summary>
        /// 绑定全局事件
        /// </summary>
        public void BindEvent()
        {
            // Either control may be null; that trigger is then left unwired.
            if (_btnSearch != null)
            {
                _btnSearch.BtnClick += btnSearch_Click;
            }
            if (_textSearch != null)
            {
                _textSearch.TextBoxKeyDown += textSearch_KeyDown;
            }
        }

        /// <summary>
        /// 初始化中间对象
        /// </summary>
        public void InitpCenterRight()
        {
            // The view's category mode comes from the cache; image mode and button font size come
            // from the current user's options.
            _clsProdView.CategoryShowModeEnum = CurrCache.currCategoryMode;
            _clsProdView.ShowModeEnum = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ImageShow;
            _clsProdView.FontSize = CurrUserLogin.CurrReadAllOpt.PosOptPrm.FontSizeBtnGoods;
            if (_isPlu)
            {
                _clsProdView.GoodsSearchModeEnum = GoodsSearchModeEnum.PrePack;
                _clsProdView.SetInitData(CurrCache.FirstCategoryCacheModels_PrePack);
            }
            else
            {
                _clsProdView.SetInitData(CurrCache.FirstCategoryCacheModels);
            }
            // Buttons for products already in the plan are marked once the category data is
            // loaded.
            SetChecked();
        }

        /// <summary>
        /// 设置选择默认值
        /// </summary>
        private void SetChecked()
        {
            //已选商品按钮选中
            List<int> _gbs= _clsProdView.GetCurrPageGoodsIds();
            // Only products on the view's current page are marked. The filter reads chooseid.Value
            // before the zero test, so every row is expected to carry a non-null chooseid.
            // Category rows have chooseid 0 and drop out.
            if (_gbs != null)
            {
                List<PosPrintPlanGoodr> checkedModels = _goodrs.Where(x => _gbs.Contains(x.chooseid.Value) && x.chooseid != 0).ToList();
                List<string> _ids = checkedModels.Select(x => x.chooseid).ToList().ConvertAll(p => p.ToString());
                if (_ids.Count > 0)
                {
                    // Counts product rows under the category of the first matched row, as the
                    // other call sites pass a row count.
                    int count = _goodrs.Where(x => x.catid == checkedModels[0].catid && x.chooseid != 0).Count();
                    _clsProdView.CheckedGoodsBtns(_ids, true, count);
                }
            }
        }

        #region 按钮事件

        /// <summary>
        /// 商品按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BodyButtonClick(object sender, EventArgs e)
        {
            // The button's IsChecked is taken as the state to apply: checked adds the product,
            // unchecked deletes it. Anything other than a GoodsBtn tagged with a GoodTemp is
            // ignored.
            GoodsBtn goodsBtn = sender as GoodsBtn;
            if (goodsBtn != null)
            {
                var info = goodsBtn.Tag as GoodTemp;
                if (info != null)
                {
                    int currRealCatId = 0;
                    //如果选中则添加
                    if (goodsBtn.IsChecked)
                    {
                        currRealCatId = AddAGoods(info);
                    }
                    else
                    {
                        currRealCatId = DelAGoods(info);
                    }
                    //选中和真实分类相同的
                    List<string> _sets = new List<string>();
                    _sets.Add(info.Id.ToString());
                    // The count is taken after the add or delete. It covers product rows (chooseid
                    // not 0) under the category id the helper returned. Example: adding a second
                    // product of category 8 gives a count of 2, which goes to the view with the
                    // clicked id.
                    int currCatIdCount = _goodrs.Where(x => x.catid == currRealCatId && x.chooseid!=0).Count();
                    _clsProdView.CheckedGoodsBtns(_sets, goodsBtn.IsChecked, currCatIdCount);
                }
            }
        }

        /// <summary>
        /// 删除指定商品
        /// </summary>
        /// <param name="goods">商品对象</param>
        /// <returns></returns>
        public int DelAGoods(GoodTemp goods)
        {
            // Deletes by the product's own id and the real category id stored on the GoodTemp.
            return DelAGoods(goods.Id, goods.Catid);
        }

        /// <summary>
        /// 删除指定商品
        /// </summary>
        /// <param name="goodsId">商品id</param>
        /// <param name="goodsCatId">真实分类对象</param>
        /// <returns></returns>
        public int DelAGoods(int goodsId, int goodsCatId)
        {
            // Every row for this product goes, repeats included. A category with a product removed
            // can no longer be fully chosen. So the category row for the product's own category is
            // removed, and for a second-level category the parent's row is removed too. Product
            // rows of other goods stay.
            _goodrs.RemoveAll(x => x.chooseid == goodsId);//移除商品
            Category delCat = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.Find(v => v.id.ToString() == goodsCatId.ToString());//当前商品真实分类
            if (delCat == null)//如果获取不到以Id作为分类
            {
                // When the category is unknown, the product id itself is returned and no category
                // row is touched.
                return goodsId;
            }
            //根据分类显示模式分类处理
            _goodrs.RemoveAll(x => x.catid == delCat.id && x.idtype==0);//移除商品对应分类
            if (delCat.parentid != -1)//移除商品对应一级分类
            {
                _goodrs.RemoveAll(x => x.catid == delCat.parentid && x.idtype==0);
                //如果不平铺有可能移除最顶层的分类Id
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == (int)CategoryShowModeEnum.OnlyFirst)
                {
                    // In OnlyFirst mode, AddAGoods files second-level products under their
                    // first-level id, so the parent id is the one to count under. Example: goods
                    // in category 51 with parent 5 return 5.
                    return delCat.parentid;
                }
            }
            return delCat.id;
        }

        /// <summary>
        /// 添加商品
        /// </summary>
        /// <param name="goods">商品对象</param>
        private int AddAGoods(GoodTemp goods)
        {
            // Adds a product row, then checks whether the product's category has become fully
            // chosen and, if so, adds a category row. Returns the category id the caller should
            // count product rows under. That is goods.Catid, except when OnlyFirst mode refiles a
            // second-level product under its first-level id.
            List<FirstCategoryCacheModel> currFirstCatCaches=_isPlu?CurrCache.FirstCategoryCacheModels_PrePack:CurrCache.FirstCategoryCacheModels;//当前模式的分类数据
            PosPrintPlanGoodr _goodr = new PosPrintPlanGoodr() { catid = goods.Catid, chooseid = goods.Id, choosename = goods.ProdName, idtype = 1 };
            _goodrs.Add(_goodr);//保存商品
            //如果根据分类显示模式进行判断
            int catIdGoodsCount = _goodrs.Where(x => x.catid == goods.Catid && x.idtype == 1).Count();
            // The completion checks are skipped when a category row for goods.Catid already
            // exists.
            if(_goodrs.Where(x=>x.catid==goods.Catid && x.chooseid ==0).Count()==0) {
                Category realCat = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.Find(x => x.id == goods.Catid);
                if (realCat == null && goods.Catid == (int)FirstCatIdEnum.Package)
                {
                    // The package category may be absent from the category list. In that case a
                    // first-level Category object is built for it so the checks below can run; its
                    // name depends on the Business code.
                    realCat = new Category() { id = (int)FirstCatIdEnum.Package, catname =(CurrUserLogin.Business=="5")?"组合商品": "套餐", parentid = -1 };
                }
                // A category missing from the list has no parent to roll up into, so only the
                // product row is kept.
                if (realCat == null)
                {
                    return _goodr.catid;
                }
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == (int)CategoryShowModeEnum.OnlyFirst)
                {
                    //判断商品真实分类是否属于一级
                    if (realCat.parentid == -1)
                    {
                        //判断商品真实一级分类是否已全选
                        if (currFirstCatCaches.Where(x=>x.FirstCategory.id== realCat.id).Select(x=>x.goodsCount).FirstOrDefault()==catIdGoodsCount)
                        {
                            _goodrs.Add(new PosPrintPlanGoodr() { catid= goods.Catid, chooseid = 0,choosename=realCat.catname,idtype=0 });
                        }
                    }
                    else
                    {
                        //当前一级分类
                        FirstCategoryCacheModel currFirstCategory = currFirstCatCaches.Where(x => x.FirstCategory.id == realCat.parentid).FirstOrDefault();
                        if (currFirstCategory!=null)
                        {
                            // _goodr is already in the list, so this refiles the stored row under
                            // the first-level id. The recount then covers every product of that
                            // first-level category, whatever its second-level category.
                            _goodr.catid = currFirstCategory.FirstCategory.id;//移除二级分类(二级分类下的商品均是一级分类)
                            catIdGoodsCount = _goodrs.Where(x => x.catid == currFirstCategory.FirstCategory.id && x.idtype == 1).Count();
                            //获取当前一级分类选中了同分类下的商品
                            if (catIdGoodsCount == currFirstCategory.goodsCount)
                            {
                                _goodrs.Add(new PosPrintPlanGoodr() {catid= currFirstCategory.FirstCategory.id, choosename = currFirstCategory.FirstCategory.catname,chooseid=0,idtype=0 });
                            }
                        }
                    }
                }
                else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == (int)CategoryShowModeEnum.OnlyLast)
                {
                    // In OnlyLast mode both branches return goods.Catid, so a second-level product
                    // keeps its own category.
                    if (realCat.parentid == -1)
                    {
                        if (currFirstCatCaches.Where(x => x.FirstCategory.id == realCat.id).Select(x => x.goodsCount).FirstOrDefault() == catIdGoodsCount)
                        {
                            _goodrs.Add(new PosPrintPlanGoodr() {catid= goods.Catid, chooseid = 0, choosename = realCat.catname, idtype = 0 });
                        }
                        return goods.Catid;
                    }
                    else
                    {
                        //验证自己的一级分类和二级分类是否都是全选
                        FirstCategoryCacheModel currcache = currFirstCatCaches.Where(x => x.FirstCategory.id == realCat.id).FirstOrDefault();
                        if (currcache != null && currcache.goodsCount == catIdGoodsCount)
                        {
                            _goodrs.Add(new PosPrintPlanGoodr() {catid=realCat.id ,choosename = realCat.catname, chooseid = 0, idtype = 0 });
                        }
                        return goods.Catid;
                    }
                }
                else
                {
                    // The remaining display mode tracks both levels. A first-level category other
                    // than the package one is checked as above. The package category and
                    // second-level categories go to the parent lookup, where the package's
                    // parentid of -1 is used as the key.
                    if (realCat != null && realCat.parentid == -1 && realCat.id!=(int)FirstCatIdEnum.Package)
                    {
                        if (currFirstCatCaches.Where(x => x.FirstCategory.id == realCat.id).Select(x => x.goodsCount).FirstOrDefault() == catIdGoodsCount)
                        {
                            _goodrs.Add(new PosPrintPlanGoodr() { catid = goods.Catid, chooseid = 0, choosename = realCat.catname, idtype = 0 });
                        }
                    }
                    else
                    {
                        FirstCategoryCacheModel firstCache = currFirstCatCaches.Where(x => x.FirstCategory.id == realCat.parentid).FirstOrDefault();
                        if (firstCache != null)
                        {
                            // The second-level category is first checked against its own
                            // goodsCount from the parent's cache entry.
                            if (firstCache.SecondCategoryListCache.Where(x => x.SecondCategory.id == realCat.id).Select(x => x.goodsCount).FirstOrDefault() == catIdGoodsCount)
                            {
                                _goodrs.Add(new PosPrintPlanGoodr() { catid = realCat.id, choosename = realCat.catname, chooseid = 0, idtype = 0 });
                            }
                            //判断二级分类是否统一与一级对应二级分类
                            int[] secondCatIds = firstCache.SecondCategoryListCache.Select(x => x.SecondCategory.id).ToArray();
                            // Holds the number of second-level categories under the parent. When
                            // the number of category rows among them reaches it, the parent gets a
                            // row too. Example: parent 5 has second levels 51 and 52, and 52
                            // already has a row; completing 51 makes currCount 2, equal to 2, so a
                            // row for 5 is added.
                            int goodsCount = secondCatIds.Length;
                            //构造当前数据所对应的记录数量
                            int currCount = _goodrs.Where(x => secondCatIds.Contains(x.catid) && x.idtype==0).Count();
                            //判断 分类和商品记录是否一致
                            if (currCount == goodsCount)
                            {
                                _goodrs.Add(new PosPrintPlanGoodr() { catid = firstCache.FirstCategory.id, choosename = firstCache.FirstCategory.catname, chooseid = 0,idtype=0 });
                            }
                        }
                    }
                }
            }
            // Returns the row's catid, which differs from goods.Catid only after the OnlyFirst
            // second-level refiling.
            return _goodr.catid;
        }

        #endregion 按钮事件

        #region 搜索按钮事件

        /// <summary>
        /// 文本查找事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Looks up the text with GetGoodsByCode, capped at 30 results, and resolves it to one
            // product, asking the user when several match. It then adds that product unless it is
            // already in the plan. An empty box does nothing.
            string _chooseID = _textSearch.Text;
            if (!string.IsNullOrEmpty(_chooseID))
            {
                GoodTemp goodTempinfo = new GoodTemp();
                //重新获取促销
                ReadAllOpt.RepeatCheckPromotion();
                //给当前用户行显示商品，返回选中商品的Id放到全局变量
                int result = (int)TradeResult.Failure;//初始化商品搜索结果
                //根据搜索文本去查找数据

                List<GoodTemp> _result = new List<GoodTemp>();
                List<GoodTemp> _result2 = new List<GoodTemp>();
                _result = _tradeProdBC.GetGoodsByCode(_chooseID, 30, true, false);
                if (_result.Count == 0)
                {
                    //加上没找到
                    string msg = "未查询到商品！";
                    FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false);
                    dialog.SetInit(msg, false, false);
                    dialog.ShowDialog(_singleton._textSearch.FindForm());
                    dialog.Dispose();
                    return;
                }
                // Several matches are sorted by mnemonic length, shortest first, and cut to 30
                // before going to the picker, which writes the chosen id into result. The else
                // branch runs only with 30 or more items, so GetRange(0, 30) always has enough.
                if (_result.Count > 1)
                {
                    List<GoodTemp> sameXing = new List<GoodTemp>();
                    //通过首拼或版型码查询出来的多个商品
                    if (_result.Count < 30)
                    {
                        sameXing = _result.OrderBy(p => p.Mnemonic.Length).ToList();
                    }
                    else
                    {
                        sameXing = _result.OrderBy(p => p.Mnemonic.Length).ToList().GetRange(0, 30);
                    }
                    _tradeProdBC.GetProdIDNew(sameXing, ref result, _singleton._textSearch.FindForm(), true);
                    int id = result;
                    // The chosen id is resolved in turn against the search results, then a direct
                    // product load, then the package list; a package found there is wrapped in a
                    // GoodTemp.
                    GoodTemp sameGood = _result.FirstOrDefault(v => v.Id == id);
                    if (sameGood == null)
                    {
                        sameGood = _result2.FirstOrDefault(v => v.Id == id);
                    }
                    if (sameGood == null)
                    {
                        sameGood = _tradeProdBC.GetGoodTemp(id);
                    }
                    if (sameGood == null)
                    {
                        Package package = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FirstOrDefault(v => v.id == id);
                        if (package != null)
                        {
                            sameGood = new GoodTemp(package);
                        }
                    }
                    goodTempinfo = sameGood;
                }
                else
                {
                    // A single match is taken as it is, without the picker.
                    result = _result.FirstOrDefault().Id;
                    goodTempinfo = _result.FirstOrDefault();
                }

                //如果查找到商品遍只需要选中对应按钮即可
                if (result > 0 && goodTempinfo!=null)
                {
                    int currRealCatId;//当前商品所属的最终分类
                    // This is a count of existing rows for the product; anything above zero means
                    // it is already in the plan.
                    int _goodrsFirstIndex = _goodrs.Where(x => x.chooseid == goodTempinfo.Id).Count();//判断记录是否已存在
                    if (_goodrsFirstIndex == 0)
                    {
                        currRealCatId = AddAGoods(goodTempinfo);
                        WindowsControl.ShowTextWindows(this._clsProdView.FindForm(), "商品添加成功!");
                    }
                    else { 
                        //商品已存在
                        string msg = "该商品已添加！";
                        FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false);
                        dialog.SetInit(msg, false, false);
                        dialog.ShowDialog(_singleton._textSearch.FindForm());
                        dialog.Dispose();
                        return;
                    }

                    //选中和真实分类相同的
                    List<string> _sets = new List<string>();
                    _sets.Add(goodTempinfo.Id.ToString());
                    // As with a click, the count covers product rows under the category id
                    // AddAGoods returned. The text box is cleared only on this success path.
                    int currCatIdCount = _goodrs.Where(x => x.catid == currRealCatId && x.chooseid != 0).Count();
                    _clsProdView.CheckedGoodsBtns(_sets, _goodrsFirstIndex == 0, currCatIdCount);
                    _textSearch.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// 搜索框按下回车键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the text box runs the same search as the button.
            if (e.KeyCode == Keys.Enter)
            {
                btnSearch_Click(this._btnSearch, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 获取商品信息
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private List<Item> GetGoods(string text)
        {
            //先进行对象搜索
            List<Item> packages = belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.FindAll(v => v.barcode.Contains(text) || v.goodsname.Contains(text)
                || v.goodscode.Contains(text) || v.mnemonic.ToUpper().Contains(text.ToUpper())).ToList();

            // Candidates are first narrowed to goods whose barcode, name or code contains the
            // text, or whose mnemonic contains it ignoring case. Tiers are then tried in order:
            // exact barcode, name, mnemonic and code, then the same four fields by containment.
            // The first tier that is not empty is returned. Every candidate passed one containment
            // test, so the result is empty only when the first filter found nothing. Example: for
            // "123", an item with barcode "123" wins over one with "91234".
            List<Item> tmp = packages.FindAll(v => v.barcode.Equals(text));
            if (tmp == null || tmp.Count == 0)
            {
                tmp = packages.FindAll(v => v.goodsname.Equals(text));
            }
            else
            {
                return tmp;
            }
            if (tmp == null || tmp.Count == 0)
            {
                tmp = packages.FindAll(v => v.mnemonic.ToUpper().Equals(text.ToUpper()));
            }
            else
            {
                return tmp;
            }
            if (tmp == null || tmp.Count == 0)
            {
                tmp = packages.FindAll(v => v.goodscode.Equals(text));
            }
            else
            {
                return tmp;
            }
            if (tmp == null || tmp.Count == 0)
            {
                tmp = packages.FindAll(v => v.barcode.Contains(text));
            }
            else
            {
                return tmp;
            }
            if (tmp == null || tmp.Count == 0)
            {
                tmp = packages.FindAll(v => v.goodsname.Contains(text));
            }
            else
            {
                return tmp;
            }
            if (tmp == null || tmp.Count == 0)
            {
                tmp = packages.FindAll(v => v.mnemonic.ToUpper().Contains(text.ToUpper()));
            }
            else
            {
                return tmp;
            }
            if (tmp == null || tmp.Count == 0)
            {
                tmp = packages.FindAll(v => v.goodscode.Contains(text));
            }
            else
            {
                return tmp;
            }
            if (tmp == null)
            {
                tmp = new List<Item>();
            }
            return tmp;
        }

        /// <summary>
        /// 查询套餐
        /// </summary>
        /// <param name="text">关键字</param>
        /// <returns>查询的结果</returns>
        private List<Package> GetPackages(string text)
        {
            //先进行对象搜索
            List<Package> packages = belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FindAll(v => v.barCode.Contains(text) || v.packagename.Contains(text)
                || v.packagecode.Contains(text) || v.mnemonic.ToUpper().Contains(text.ToUpper())).ToList();

            // Same tiering as GetGoods, over packages, using barCode, packagename, mnemonic and
            // packagecode. Barcode, name and code compare case-sensitively, while mnemonic ignores
            // case. The result is empty only when no package passes the first filter.
            List<Package> tmp = packages.FindAll(v => v.barCode.Equals(text));//先精确查询
            if (tmp == null || tmp.Count == 0)
            {
                tmp = packages.FindAll(v => v.packagename.Equals(text));
            }
            else
            {
                return tmp;
            }
            if (tmp == null || tmp.Count == 0)
            {
                tmp = packages.FindAll(v => v.mnemonic.ToUpper().Equals(text.ToUpper()));
            }
            else
            {
                return tmp;
            }
            if (tmp == null || tmp.Count == 0)
            {
                tmp = packages.FindAll(v => v.packagecode.Equals(text));
            }
            else
            {
                return tmp;
            }

            if (tmp == null || tmp.Count == 0)
            {
                tmp = packages.FindAll(v => v.barCode.Contains(text));
            }
            else
            {
                return tmp;
            }
            if (tmp == null || tmp.Count == 0)
            {
                tmp = packages.FindAll(v => v.packagename.Contains(text));
            }
            else
            {
                return tmp;
            }
            if (tmp == null || tmp.Count == 0)
            {
                tmp = packages.FindAll(v => v.mnemonic.ToUpper().Contains(text.ToUpper()));
            }
            else
            {
                return tmp;
            }
            if (tmp == null || tmp.Count == 0)
            {
                tmp = packages.FindAll(v => v.packagecode.Contains(text));
            }
            else
            {
                return tmp;
            }
            if (tmp == null)
            {
                tmp = new List<Package>();
            }
            return tmp;
        }
        #endregion

        #region 业务逻辑

        /// <summary>
        /// 传入Model到这
        /// </summary>
        /// <param name="models"></param>
        /// <param name="isAdd"></param>
        internal void ReturnCheckdModels(List<PriceTagCheckdModel> models, bool isAdd)
        {
            List<PosPrintPlanGoodr> waitFor = new List<PosPrintPlanGoodr>();
            // Each model becomes a row carrying its Type, ChooseId, CatId and name.
            models.ForEach(x => waitFor.Add(new PosPrintPlanGoodr() { idtype = x.Type, chooseid = x.ChooseId, catid = x.CatId, choosename = x.name }));
            if (isAdd)
            {
                // Rows are appended without a duplicate check; the Goodrs getter collapses
                // repeats.
                _goodrs.AddRange(waitFor);
            }
            else
            {
                //删除业务,因为是根据分类获取商品的，只能删除分类.....
                //先拿分类Id判断
                List<int> catIds = waitFor.Where(x => x.chooseid == 0).Select(x => x.catid).ToList();
                // When the batch holds any category entries (chooseid 0), every row in those
                // categories is removed, product rows included, and the batch's product entries
                // are not used. Example: deleting category 8 drops the row for 8 and every product
                // row with catid 8.
                if (catIds.Count > 0)
                {
                    _goodrs.RemoveAll(x => catIds.Contains(x.catid));
                }
                else {
                    //再拿商品判断
                    List<int?> goodsIds = waitFor.Select(x => x.chooseid).ToList();
                    // Without category entries, rows are removed by matching chooseid.
                    _goodrs.RemoveAll(x => goodsIds.Contains(x.chooseid));
                }
            }
        }
        #endregion

        /// <summary>
        /// 根据二级目录获取当前一级目录选中的二级目录数量
        /// </summary>
        /// <param name="secondCatId"></param>
        /// <returns></returns>
        public int GetCurrSelectedSecondCatCountBySecondCat(int secondCatId)
        {
            // An unknown category id makes FirstOrDefault yield 0 rather than -1, so the lookup
            // goes on with first-level id 0.
            int firstCatId = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.Where(x => x.id == secondCatId).Select(x => x.parentid).FirstOrDefault();
            if (firstCatId != -1)
            {
                FirstCategoryCacheModel firstCategoryCacheModel = CurrCache.FirstCategoryCacheModels.Where(x => x.FirstCategory.id == firstCatId).FirstOrDefault();
                if (firstCategoryCacheModel!=null)
                {
                    int[] secondCatIds = firstCategoryCacheModel.SecondCategoryListCache.Select(x => x.SecondCategory.id).ToArray();
                    if (secondCatIds.Length != 0)
                    {
                        // Counts category rows (idtype 0) among the parent's second-level ids,
                        // using the regular category cache. A first-level id, a missing cache
                        // entry or a parent without second levels gives 0.
                        return _goodrs.Where(x => secondCatIds.Contains(x.catid) && x.idtype==0).Count();
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// 商品勾选
        /// </summary>
        /// <param name="ids"></param>
        public void SetChecked(List<int> ids)
        {
            if (ids != null)
            {
                // Marks buttons for those given ids that are in the plan; a row with a null
                // chooseid would throw here as well.
                List<PosPrintPlanGoodr> checkedModels = _goodrs.Where(x => ids.Contains(x.chooseid.Value) && x.chooseid != 0).ToList();
                List<string> _ids = checkedModels.Select(x => x.chooseid.Value).ToList().ConvertAll(p => p.ToString());
                if (_ids.Count > 0)
                {
                    // Unlike the page-based overload, this count takes every row under the first
                    // match's catid, category rows included.
                    int count = _goodrs.Where(x => x.catid == checkedModels[0].catid).Count();
                    _clsProdView.CheckedGoodsBtns(_ids, true, count);
                }
            }
        }

        /// <summary>
        /// 商品分类勾选
        /// </summary>
        /// <param name="ids"></param>
        internal void SetCheckedCategory(List<int> ids)
        {
            if (ids != null)
            {
                // Only category rows (chooseid 0) whose catid is listed are passed, as strings, to
                // the view's category marks; nothing happens when none match.
                List<string> _ids = _goodrs.Where(x => ids.Contains(x.catid) && x.chooseid == 0).Select(x => x.catid).ToList().ConvertAll(x => x.ToString());
                if (_ids.Count > 0)
                {
                    _clsProdView.CheckedCategoryTipsBtns(_ids, true);
                }
            }
        }
    }
}
