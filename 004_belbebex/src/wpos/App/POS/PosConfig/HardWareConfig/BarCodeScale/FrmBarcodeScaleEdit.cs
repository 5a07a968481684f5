/*
 * Edits one barcode scale configuration: its name, IP, scale model, label number, hotkeys and the
 * categories and goods sent to it. The constructor expands the config's comma-separated CatIds and
 * GoodsIds into PosPrintPlanGoodrs entries. That list is handed on load to
 * NewGoodsConfigPrintController together with the classification control. Load fills the model
 * combo from the service, copies saved fields when LocalId is set, and loads first-level category
 * buttons through a background delegate that marshals back to the UI thread. btnFinish_BtnClick
 * validates the input, derives CatIds and GoodsIds from PosPrintPlanGoodrs, saves through the
 * service and closes with OK. Separately, the category-button panels keep
 * _selectedCategoriesIdCollection and _secondCategoriesDictionary in step as first- and
 * second-level buttons are toggled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using log4net;
using belbebex.core.@extension;
using belbebex.pos.constant;
using belbebex.pos.goods.models;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Models;
using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Services;
using belbebex.wpos.App.Components.PosConfig.BarCodeScale;
using belbebex.wpos.App.Components.PosConfig.Controller;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.Service.melnolia.Cache;
using belbebex.wpos.Service.melnolia.Cache.GoodsCategory;
using belbebex.pos.ui.Forms;
using System.Drawing;

namespace belbebex.wpos.App.POS.PosConfig.HardWareConfig.BarCodeScale
{
    public partial class FrmBarcodeScaleEdit : pos.ui.Forms.BaseForm
    {
        /// <summary>
        /// Used in btnFinish_BtnClick to log the config as JSON before and after the edit.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmBarcodeScaleEdit));
        /// <summary>
        /// Holds LoadCategories1 so it can be started with delegate BeginInvoke on a pool thread;
        /// LoadCategories1 then marshals its control work back through InvokeAndClose.
        /// </summary>
        private Action _updateUIAction;
        private readonly BarcodeScaleEditService _barcodeScaleEditService = new BarcodeScaleEditService();
        private BarcodeScaleConfig _barcodeScaleConfig;
        /// <summary>
        /// Category ids as strings. They are seeded from CatIds in the constructor and changed by
        /// the category buttons. btnFinish_BtnClick replaces the list with ids taken from
        /// PosPrintPlanGoodrs.
        /// </summary>
        private List<string> _selectedCategoriesIdCollection = new List<string>();
        private List<string> _selectedGoodsIdCollection = new List<string>();

        /// <summary>
        /// Cleared when a confirmed model switch requires it, replaced after FrmNewHotKey closes,
        /// and written back to HotKeyModel on finish.
        /// </summary>
        public List<HotKeyInfo> _hotKeyInfos { get; set; }
        private PosConfigBC _posConfigBc;
        /// <summary>
        /// Entries with idtype 0 and chooseid 0 mark a selected category. Entries with idtype 1
        /// carry a goods id in chooseid. btnAllCategory_BtnClick clears and refills this same
        /// instance rather than assigning a new list.
        /// </summary>
        public List<PosPrintPlanGoodr> PosPrintPlanGoodrs = new List<PosPrintPlanGoodr>();

        private NewGoodsConfigPrintController _goodsConfigController;
        /// <summary>
        /// The first-level button last clicked; clicks on its second-level buttons update its
        /// checked state.
        /// </summary>
        private BtnIcon _firstCategoryButton;
        /// <summary>
        /// Maps each displayed second-level category id to whether its button is checked. It is
        /// rebuilt on every RenderCategories2Button, so it covers only the children currently
        /// shown.
        /// </summary>
        private Dictionary<string, bool> _secondCategoriesDictionary;
        /// <summary>
        /// Maps model key to display text. The combo shows the values, saving maps the chosen value
        /// back to its key, and after a save the key is turned back into display text.
        /// </summary>
        private Dictionary<string, string> _scaleModelWrapper = new Dictionary<string, string>();
        /// <summary>
        /// Display text of the last accepted model selection, used to put the combo back when a
        /// model switch is declined.
        /// </summary>
        private string _currBarcodeScaleType = string.Empty;

        /// <summary>
        /// 条码秤设置（true添加,false编辑）
        /// </summary>
        public FrmBarcodeScaleEdit(BarcodeScaleConfig barcodeScaleConfig, bool isAdd = false)
        {
            InitializeComponent();
            // With this set, touching a control from a non-UI thread throws, so background work
            // must go through Invoke or InvokeAndClose.
            CheckForIllegalCrossThreadCalls = true;
            _posConfigBc = new PosConfigBC();
            _barcodeScaleConfig = barcodeScaleConfig;
            if (!string.IsNullOrEmpty(barcodeScaleConfig.CatIds))
            {
                // For example, "3,7" becomes ["3","7"]; every id listed here also becomes a
                // category marker below.
                this._selectedCategoriesIdCollection = barcodeScaleConfig.CatIds.Split(',').ToList();
                var lastKitchenCategories = new List<Category>();
                foreach (var catid in _selectedCategoriesIdCollection)
                {
                    // A non-numeric id parses as 0, and the lookup then finds a first-level
                    // category only if one has id 0.
                    var parsedCatId = int.TryParse(catid, out int receId) ? receId : 0;
                    // Only first-level ids find a cache entry. A second-level id listed in CatIds
                    // adds no children.
                    var cache = CurrCache.FirstCategoryCacheModels_PrePack.FindAll(y => y.FirstCategory.id == parsedCatId).FirstOrDefault();
                    if (cache != null && cache.SecondCategoryListCache != null && cache.SecondCategoryListCache.Count > 0)
                    {
                        lastKitchenCategories.AddRange(cache.SecondCategoryListCache.Select(y => y.SecondCategory));
                    }
                }
                if (lastKitchenCategories != null && lastKitchenCategories.Count > 0)
                {
                    // Children are appended after all listed ids. With CatIds "3" and children 31
                    // and 32, the list becomes ["3","31","32"]. A child that was also listed
                    // explicitly appears twice.
                    _selectedCategoriesIdCollection.AddRange(lastKitchenCategories.Select(y => y.id.ToString()));
                }
                // Each id yields a category marker followed by one goods entry for every
                // non-deleted goods item with parentid 0 in that category.
                _selectedCategoriesIdCollection.ForEach(item =>
                {
                    int catids = int.TryParse(item, out int receId) ? receId : 0;
                    var good = new PosPrintPlanGoodr
                    {
                        catid = catids,
                        chooseid = 0,
                        idtype = 0
                    };
                    PosPrintPlanGoodrs.Add(good);
                    var goods = CurrCache.PluGoods.Where(g => g.catid == good.catid && g.isdeleted == false && g.parentid == 0).ToList();
                    GoodsToPosPrintPlanGoodr(goods);
                });
            }
            // Goods are matched against the cache by their id as a string; deleted goods and goods
            // with a nonzero parentid are skipped.
            if (!string.IsNullOrEmpty(barcodeScaleConfig.GoodsIds))
            {
                _selectedGoodsIdCollection = barcodeScaleConfig.GoodsIds.Split(',').ToList();

                var goods = CurrCache.PluGoods.Where(g => _selectedGoodsIdCollection.Contains(g.id.ToString()) && g.isdeleted == false && g.parentid == 0).ToList();
                GoodsToPosPrintPlanGoodr(goods);
            }

            _hotKeyInfos = barcodeScaleConfig.HotKeyModel;

            Load += FrmBarcodeScaleEdit_Load;
            // When an existing config marked rangeAll produced no entries, this simulates an "all"
            // click. With the list empty, btnAllCategory_BtnClick compares the total category
            // count against 0, so it fills every category unless the cache holds none.
            if (!isAdd && barcodeScaleConfig.rangeAll && PosPrintPlanGoodrs.Count == 0)
            {
                btnAllCategory_BtnClick(null, null);
            }
        }

        /// <summary>
        /// Appends one idtype 1 entry per goods item, with chooseid set to the goods id; it does
        /// not check for entries already present.
        /// </summary>
        private void GoodsToPosPrintPlanGoodr(List<Item> goods)
        {
            goods.ForEach(item =>
            {
                var _good = new PosPrintPlanGoodr
                {
                    catid = item.catid,
                    chooseid = item.id,
                    idtype = 1,
                    choosename = item.goodsname,
                };
                this.PosPrintPlanGoodrs.Add(_good);
            });
        }

        private void FrmBarcodeScaleEdit_Load(object sender, EventArgs e)
        {
            // Centers the fixed 1024x768 form on its screen; on a 1920x1080 screen Left becomes
            // 448 and Top becomes 156.
            Rectangle rectScreen = Screen.GetBounds(this);
            int iScreenWidth = rectScreen.Width;
            int iScreenHeight = rectScreen.Height;
            this.Width = 1024;
            this.Height = 768;
            this.Left = (iScreenWidth - this.Width) / 2;
            this.Top = (iScreenHeight - this.Height) / 2;
            #region 初始化表头
            posTopView1.toptitle.Text = "条码秤设置";//标题
            posTopView1.btnReturn.BackgroundImage = global::Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageUp = global::Properties.Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageDown = global::Properties.Resources.新版报表返回;
            // Removing before adding keeps ReturnClick attached at most once.
            posTopView1.btnReturn.Click -= ReturnClick;
            posTopView1.btnReturn.Click += ReturnClick;
            posTopView1.HiddenControl();
            #endregion
            // Load runs on the UI thread, so this Invoke runs the delegate synchronously. The
            // handler is detached so that setting DataSource and SelectedItem does not run the
            // model-switch confirmation.
            Invoke((ThreadStart)delegate ()
            {
                comboBox1.SelectedIndexChanged -= new System.EventHandler(this.comboBox1_SelectedIndexChanged);
                _scaleModelWrapper = _barcodeScaleEditService.GetScaleModelWrapper();
                if (_scaleModelWrapper != null && _scaleModelWrapper.Count > 0)
                {
                    comboBox1.DataSource = new List<string>(_scaleModelWrapper.Values);
                    // A preset selection happens only for a saved scale (LocalId set); for a new
                    // one, the combo keeps whatever selection the data binding gives it.
                    if (!string.IsNullOrWhiteSpace(_barcodeScaleConfig.LocalId))
                    {
                        if (!string.IsNullOrEmpty(_barcodeScaleConfig.BarcodeScaleType))
                        {
                            // BarcodeScaleType must hold display text here, because the items are
                            // the wrapper's values; btnFinish_BtnClick converts it back to display
                            // text after saving for this reason.
                            comboBox1.SelectedItem = _barcodeScaleConfig.BarcodeScaleType;
                        }
                        else
                        {
                            comboBox1.SelectedIndex = -1;
                        }
                    }
                    // Records the starting selection so that a later declined switch can return to
                    // it.
                    _currBarcodeScaleType = comboBox1.SelectedItem?.ToString() ?? string.Empty;
                }

                comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
                SetlblScaleCodeVisible();
            });

            if (!string.IsNullOrWhiteSpace(_barcodeScaleConfig.LocalId))
            {
                txtName.Text = _barcodeScaleConfig.Name;
                txtIp.Text = _barcodeScaleConfig.Ip;
                // The left option ("all categories") is selected exactly when no category ids were
                // saved.
                btnCatType.LeftSelected = string.IsNullOrEmpty(_barcodeScaleConfig.CatIds);
                txtScaleCode.Text = _barcodeScaleConfig.ScaleCode;
            }
            // Categories are fetched off the UI thread; only the rendering is marshalled back.
            _updateUIAction = LoadCategories1;
            _updateUIAction.BeginInvoke(null, null);
            SetEvent();


            newClassification1.UcCreateFromEnum = UCCreateFromEnum.PriceTag;
            // The controller is given the same PosPrintPlanGoodrs instance that the constructor
            // filled and that btnFinish_BtnClick reads.
            _goodsConfigController = NewGoodsConfigPrintController.GetInstance(_posConfigBc, PosPrintPlanGoodrs, null, null, newClassification1, true);
        }




        /// <summary>
        /// Validates the name and IP. In right-option mode it requires at least one selected
        /// category or goods id; the label number is parsed only in left-option mode and otherwise
        /// stays 0. It then writes the ids directly from the two selection lists and saves. Unlike
        /// btnFinish_BtnClick, it does no duplicate-IP check.
        /// </summary>
        private void BtnOK_BtnClick(object sender, EventArgs e)
        {
            int scaleCode = 0;
            #region 数据验证            
            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                FrmHelper.ShowOkDialog(this, "请输入条码秤名称",false);
                return;
            }
            if (!PosPub.IsIP(txtIp.Text.Trim()))
            {
                FrmHelper.ShowOkDialog(this, "ip地址输入错误",false);
                return;
            }
            if (!btnCatType.LeftSelected)
            {
                if (_selectedCategoriesIdCollection.Count == 0 && _selectedGoodsIdCollection.Count == 0)
                {
                    FrmHelper.ShowOkDialog(this, "请至少选择一个商品",false);
                    return;
                }
            }
            else
            {
                // "12" gives 12 and blank gives 0; text such as "1a" shows the message and stops.
                if (!int.TryParse(txtScaleCode.Text, out scaleCode))
                {
                    if (string.IsNullOrWhiteSpace(txtScaleCode.Text))
                    {
                        scaleCode = 0;
                    }
                    else
                    {
                        FrmHelper.ShowOkDialog(this, "请输入正确的标签编号（整数数字）",false);
                        return;
                    }
                }
            }
            #endregion

            _barcodeScaleConfig.Name = txtName.Text.Trim();
            // Finds the key whose display value equals the selected item; if no value matches, the
            // result is null.
            _barcodeScaleConfig.BarcodeScaleType = _scaleModelWrapper.Where(x => x.Value.Equals(comboBox1.SelectedItem.ToString())).Select(c => c.Key).FirstOrDefault();
            _barcodeScaleConfig.Ips = new List<string> { txtIp.Text.Trim() };
            _barcodeScaleConfig.CatIds =string.Join(",", _selectedCategoriesIdCollection);
            _barcodeScaleConfig.GoodsIds =string.Join(",", _selectedGoodsIdCollection);
            _barcodeScaleConfig.ScaleCode = scaleCode.ToString();
            _barcodeScaleEditService.Save(_barcodeScaleConfig);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 分类加载
        /// </summary>
        private void LoadCategories1()
        {
            // The service call runs on the calling thread, so when the method is started through
            // BeginInvoke the fetch stays off the UI thread.
            var rootCateGories = _barcodeScaleEditService.GetCategories1();//获取一级分类
            // From the pool thread the work is marshalled to the UI thread. From the btnCatType
            // event it is already on the UI thread and runs directly below.
            if (InvokeRequired && !IsDisposed && IsHandleCreated)
            {
                this.InvokeAndClose(new Action(() =>
                {
                    // The left option means all categories, so both panels are emptied and
                    // ClearCategories also resets the selection list.
                    if (btnCatType.LeftSelected)
                    {
                        ClearCategories();
                        return;
                    }
                    RenderCategories1Button(rootCateGories);
                }));
                return;
            }
            if (btnCatType.LeftSelected)
            {
                ClearCategories();
                return;
            }
            RenderCategories1Button(rootCateGories);

        }

        /// <summary>
        /// 批量生成一级分类按钮控件
        /// </summary>
        /// <param name="categories"></param>
        private void RenderCategories1Button(List<Category> categories)
        {
            // Adds one checkable button per first-level category to panel 1 without clearing it
            // first. A button starts checked when its id is already selected.
            if (categories != null)
            {
                for (int i = 0; i < categories.Count(); i++)
                {
                    BtnIcon btn1 = GenerateCategoryButton(categories[i]);
                    btn1.BtnClick += Btn1_BtnClick;
                    if (this._selectedCategoriesIdCollection.Count > 0)
                    {
                        if (this._selectedCategoriesIdCollection.Contains(categories[i].id.ToString()))
                        {
                            btn1.IsChecked = true;
                            if (i == 0)
                            {
                                // Only the category at index 0 triggers loading its children, and
                                // only when it is selected, so panel 2 starts with that category's
                                // children or empty.
                                LoadCategories2ByParentId(categories[0].id);
                            }
                        }
                    }

                    this.pnlCategory1.Controls.Add(btn1);
                }
            }
        }

        /// <summary>
        /// 清除分类1、2
        /// </summary>
        private void ClearCategories(ClearType clearType = ClearType.All)
        {
            // The values are compared with ==, not as flags. Each child is disposed before Clear
            // because Controls.Clear removes controls without disposing them.
            if (clearType == ClearType.Category1)
            {
                foreach (var item in pnlCategory1.Controls)
                {
                    ((Control)item).Dispose();
                }
                pnlCategory1.Controls.Clear();

            }
            if (clearType == ClearType.Category2)
            {
                foreach (var item in pnlCategory2.Controls)
                {
                    ((Control)item).Dispose();
                }
                pnlCategory2.Controls.Clear();
            }
            if (clearType == ClearType.All)
            {
                foreach (var item in pnlCategory1.Controls)
                {
                    ((Control)item).Dispose();
                }
                pnlCategory1.Controls.Clear();

                foreach (var item in pnlCategory2.Controls)
                {
                    ((Control)item).Dispose();
                }
                pnlCategory2.Controls.Clear();
                // Only a full clear resets the selection; clearing a single panel keeps the
                // selected ids.
                _selectedCategoriesIdCollection = new List<string>();
            }
        }

        private void RenderCategories2Button(List<Category> categories)
        {
            // Rebuilt here so that it describes exactly the buttons about to be shown in panel 2.
            _secondCategoriesDictionary = new Dictionary<string, bool>();
            if (categories.Count > 0)
            {

                foreach (var item in categories)
                {
                    string catid = item.id.ToString();
                    BtnIcon btn2 = GenerateCategoryButton(item);
                    btn2.BtnClick += Btn1_BtnClick;
                    btn2.IsUpdateSelectedRecord = false;
                    if (this._selectedCategoriesIdCollection.Count > 0)
                    {
                        if (this._selectedCategoriesIdCollection.Contains(catid))
                        {
                            btn2.IsChecked = true;
                        }
                    }

                    this.pnlCategory2.Controls.Add(btn2);
                    // If an id repeats, the later button's checked state wins.
                    if (_secondCategoriesDictionary.ContainsKey(catid))
                    {
                        _secondCategoriesDictionary[catid] = btn2.IsChecked;
                    }
                    else
                    {
                        _secondCategoriesDictionary.Add(catid, btn2.IsChecked);
                    }
                }
            }
        }

        /// <summary>
        /// 根据父类ID加载二级分类
        /// </summary>
        /// <param name="parentId"></param>
        private void LoadCategories2ByParentId(int parentId)
        {
            // Data is fetched before marshalling. On the invoke path a disposed form skips the
            // rendering.
            var secondCategories = _barcodeScaleEditService.GetCategories2ByParentId(parentId);
            if (this.InvokeRequired)
            {
                if (this.IsDisposed) return;
                this.InvokeAndClose(new Action(() =>
                {
                    ClearCategories(ClearType.Category2);
                    RenderCategories2Button(secondCategories);
                }));
            }
            else
            {
                ClearCategories(ClearType.Category2);
                RenderCategories2Button(secondCategories);
            }
        }

        /// <summary>
        /// 生成分类按钮
        /// </summary>
        /// <param name="category"></param>
        /// <returns></returns>
        private BtnIcon GenerateCategoryButton(Category category)
        {
            // Each button allows multiple checks and cancel-by-click. Tag carries the Category
            // that Btn1_BtnClick reads back.
            return new BtnIcon()
            {
                Size = new System.Drawing.Size(130, 50),
                Font = new System.Drawing.Font("微软雅黑", 12F),
                ForeColor_Enter = System.Drawing.Color.White,
                IsShowArc = true,
                RadiusWidth = 5,
                Text = category.catname,
                IsAllowChecked = true,
                IsAllowClickCancel = true,
                MultiChecked = true,
                Tag = category,
            };
        }
        /// <summary>
        /// 分类菜单点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn1_BtnClick(object sender, EventArgs e)
        {
            //IsChecked为true表示选中，false表示取消(初始化时)
            if (sender is BtnIcon btn && btn.Tag != null && btn.Tag is Category category)
            {
                // Shared by first- and second-level buttons. A second-level click leaves
                // secondCategories null and always takes the leaf branch below.
                string catid = category.id.ToString();
                List<Category> secondCategories = null;
                //一级分类事件
                if (category.parentid <= 0)
                {
                    _firstCategoryButton = btn;
                    ClearCategories(ClearType.Category2);
                    secondCategories = _barcodeScaleEditService.GetCategories2ByParentId(category.id);

                }

                // A leaf is either a first-level category without children or any second-level
                // category; its id is added or removed to match its new checked state.
                if (secondCategories == null || secondCategories.Count() == 0)
                {
                    if (btn.IsChecked)
                    {
                        if (!_selectedCategoriesIdCollection.Contains(catid))
                        {
                            _selectedCategoriesIdCollection.Add(catid);
                        }
                    }
                    else
                    {
                        _selectedCategoriesIdCollection.Remove(catid);
                    }
                    //二级分类点击修改用于计数的字典数据
                    if (category.parentid > 0)
                    {
                        if (_secondCategoriesDictionary != null && _secondCategoriesDictionary.ContainsKey(catid))
                        {
                            _secondCategoriesDictionary[catid] = btn.IsChecked;
                        }
                    }

                    //选中或全部取消未选中的同步操作
                    if (category.parentid > 0)
                    {

                        // If any displayed child is checked, the parent counts as checked. For
                        // example, {31:true, 32:false} gives true, so an unchecked parent becomes
                        // checked and its id is added. Unchecking the last checked child unchecks
                        // the parent and removes its id.
                        var isChecked = _secondCategoriesDictionary.Any(kv => kv.Value);//true:有二级类别被选中
                        if (_firstCategoryButton != null && _firstCategoryButton.IsChecked != isChecked)
                        {
                            if (!(_firstCategoryButton.Tag is Category firstCategory))
                            {
                                return;
                            }
                            // The assignment sets the parent's checked state and tests the new
                            // value in one step.
                            if ((_firstCategoryButton.IsChecked = isChecked))
                            {
                                if (!_selectedCategoriesIdCollection.Contains(firstCategory.id.ToString()))
                                {
                                    _selectedCategoriesIdCollection.Add(firstCategory.id.ToString());
                                }
                            }
                            else
                            {
                                _selectedCategoriesIdCollection.Remove(firstCategory.id.ToString());
                            }
                        }
                    }


                }
                else
                {
                    // A parent with children gets its children rendered into panel 2, which was
                    // cleared above when the parent was recorded.
                    RenderCategories2Button(secondCategories);

                    // This branch applies the parent's state to every child. For example, with
                    // {31:true, 32:false}, checking parent 3 adds "3" and "32" only, so 31 is not
                    // added twice. Unchecking removes 3 and every child that was true.
                    if (btn.IsRepeatedSelected)
                    {
                        if (btn.IsChecked)
                        {
                            _selectedCategoriesIdCollection.Add(catid);
                            _selectedCategoriesIdCollection.AddRange(from kv in _secondCategoriesDictionary where kv.Value == false select kv.Key);
                        }
                        else
                        {
                            _selectedCategoriesIdCollection.Remove(catid);
                            var selected = from kv in _secondCategoriesDictionary where kv.Value == true select kv.Key;
                            _selectedCategoriesIdCollection.RemoveAll(x => selected.Contains(x));
                        }
                        SelectCurrAllSecondCatControls(btn.IsChecked);
                        UpdateSecondDictionary(btn.IsChecked);
                        return;
                    }

                    // Otherwise the flag is inverted and the selection list is left unchanged, so
                    // this click only shows the children.
                    btn.IsChecked = !btn.IsChecked;
                }
            }
        }

        /// <summary>
        /// 选中所有的右侧分类菜单
        /// </summary>
        /// <param name="isSelected"></param>
        private void SelectCurrAllSecondCatControls(bool isSelected)
        {
            // Covers only the buttons currently in panel 2, which are the children of
            // _firstCategoryButton.
            var list = pnlCategory2.Controls.OfType<BtnIcon>().ToList();
            if (list != null && list.Count > 0)
            {
                list.ForEach(x => x.IsChecked = isSelected);
            }
        }

        private void UpdateSecondDictionary(bool isSelected)
        {
            if (this._secondCategoriesDictionary != null)
            {
                // The keys are copied first because assigning through the indexer while
                // enumerating Keys invalidates the enumerator on .NET Framework.
                var keyArray = this._secondCategoriesDictionary.Keys.ToArray();
                foreach (var key in keyArray)
                {
                    _secondCategoriesDictionary[key] = isSelected;
                }

            }
        }
        /// <summary>
        /// 设置事件
        /// </summary>
        private void SetEvent()
        {
            btnCatType.SelectedChangedEvent += BtnCatType_SelectedChangedEvent;
        }

        private void BtnCatType_SelectedChangedEvent(object sender, EventArgs e)
        {
            // The event arrives on the UI thread, so LoadCategories1 renders directly without
            // marshalling.
            LoadCategories1();
        }


        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED, which has Windows paint the form and its
                // children double-buffered to reduce flicker.
                param.ExStyle |= 0x02000000;
                return param;
            }
        }

        /// <summary>
        /// Category2 is 0x10 rather than 2; ClearCategories only ever tests these values for
        /// equality.
        /// </summary>
        private enum ClearType : int
        {
            All = 0,
            Category1 = 1,
            Category2 = 0x10
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching to or from this particular model while hotkeys exist requires
            // confirmation, because accepting the switch empties the hotkeys.
            if (_currBarcodeScaleType == "友声 TM-xA" || comboBox1.Text.ToString() == "友声 TM-xA")
            {
                if (_currBarcodeScaleType != comboBox1.Text.ToString() && _hotKeyInfos != null&& _hotKeyInfos.Count>0)
                {
                    FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false);
                    dialog.SetInit("条码秤切换将清空热键数据，是否切换？", true, false);
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        _hotKeyInfos = new List<HotKeyInfo>();
                        _currBarcodeScaleType = comboBox1.Text.ToString();
                    }
                    else
                    {
                        // Declining puts back the previous item with the handler detached, so this
                        // method does not run again. It returns before the label visibility is
                        // updated.
                        comboBox1.SelectedIndexChanged -= new System.EventHandler(this.comboBox1_SelectedIndexChanged);
                        comboBox1.SelectedItem = _currBarcodeScaleType;
                        comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
                        return;
                    }
                    dialog.Dispose();
                }
            }
            // Other switches are accepted without a prompt, and the new text becomes the committed
            // selection.
            _currBarcodeScaleType = comboBox1.Text.ToString();
            SetlblScaleCodeVisible();
        }

        private void SetlblScaleCodeVisible()
        {
            // The label-number field is shown only for the one model whose display text matches
            // this literal.
            if (comboBox1.Text.ToString() == "顶尖 LS6X")
                lblScaleCode.Visible = txtScaleCode.Visible = true;
            else
                lblScaleCode.Visible = txtScaleCode.Visible = false;
        }
        /// <summary>
        /// The runtime-created category buttons are not in components, so they are disposed here
        /// along with their panels' children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var item in pnlCategory1.Controls)
                {
                    ((Control)item).Dispose();
                }

                foreach (var item in pnlCategory2.Controls)
                {
                    ((Control)item).Dispose();
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void ReturnClick(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Load
        /// <summary>
        /// 加载商品分类
        /// </summary>
        public void InitpCenterRight()
        {
            // Sets the classification control's create mode, category and display modes and font
            // size from the cache and login options, then passes it the prepack category tree.
            newClassification1.UcCreateFromEnum = UCCreateFromEnum.PriceTag;
            newClassification1.CategoryShowModeEnum =CurrCache.currCategoryMode;
            newClassification1.ShowModeEnum = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ImageShow;
            newClassification1.FontSize = CurrUserLogin.CurrReadAllOpt.PosOptPrm.FontSizeBtnGoods;
            newClassification1.SetInitData(CurrCache.FirstCategoryCacheModels_PrePack);
        }
        /// <summary>
        /// 设置选中的数据
        /// </summary>
        /// <param name="_goodrs"></param>
        private void SetChecked(List<PosPrintPlanGoodr> _goodrs)
        {
            // Goods entries (chooseid nonzero) become checked goods buttons. The third argument
            // counts entries sharing the first entry's catid; for example, goods 101 and 102 in
            // category 3 plus 201 in category 4 give a count of 2.
            if (_goodrs != null && _goodrs.Count > 0)
            {
                var getGoodrs = _goodrs.Where(x => x.chooseid != 0).ToList();//要选择哪些商品
                var chooseIdList = getGoodrs.Select(x => x.chooseid).ToList().ConvertAll(p => p.ToString());//chooseId集
                if (chooseIdList.Count > 0)
                {
                    var catid = getGoodrs[0].catid;
                    newClassification1.CheckedGoodsBtns(chooseIdList, true, getGoodrs.Count(x => x.catid == catid));
                }
            }

            // Category markers (idtype 0) are checked as category tip buttons by id.
            var categoryIdList = _goodrs.Where(x => x.idtype == 0).Select(x => x.catid).ToList().ConvertAll(x => x.ToString());
            if (categoryIdList.Count > 0)
            {
                newClassification1.CheckedCategoryTipsBtns(categoryIdList, true);
            }
        }
        #endregion

        private void btnFinish_BtnClick(object sender, EventArgs e)
        {
            // Validation order is name, IP format, a chosen model, at least one entry, then the
            // label number; the first failure shows a dialog and returns.
            int scaleCode = 0;
            #region 数据验证            
            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                FrmHelper.ShowOkDialog(this, "请输入条码秤名称", false);
                return;
            }
            if (!PosPub.IsIP(txtIp.Text.Trim()))
            {
                FrmHelper.ShowOkDialog(this, "ip地址输入错误", false);
                return;
            }
            if (string.IsNullOrWhiteSpace(comboBox1.Text.Trim()))
            {
                FrmHelper.ShowOkDialog(this, "请选择条码秤类型", false);
                return;
            }
            if (PosPrintPlanGoodrs == null || PosPrintPlanGoodrs.Count == 0)
            {
                FrmHelper.ShowOkDialog(this, "请至少选择一个商品", false);
                return;
            }
            if (!int.TryParse(txtScaleCode.Text, out scaleCode))
            {
                if (string.IsNullOrWhiteSpace(txtScaleCode.Text))
                {
                    scaleCode = 0;
                }
                else
                {
                    FrmHelper.ShowOkDialog(this, "请输入正确的标签编号（整数数字）", false);
                    return;
                }
            }

            // Any non-deleted scale with the same IP blocks the save. When editing, the scale's
            // own record is excluded by its LocalId.
            var scaleInfo = CurrUserLogin.CurrReadAllOpt.ScaleInfo.FindAll(x => 
                                                    x.ip == txtIp.Text.Trim()
                                                    && !x.isDeleted
                                                    && (string.IsNullOrEmpty(_barcodeScaleConfig.LocalId) ||(!string.IsNullOrEmpty(_barcodeScaleConfig.LocalId)&&x.localId!=_barcodeScaleConfig.LocalId))
                                                    ).FirstOrDefault();
            if (scaleInfo != null)
            {
                FrmHelper.ShowOkDialog(this, "ip地址已存在", false);
                return;
            }
            #endregion

            _log.Debug("修改前条码秤信息：" + JsonUtil.ObjectToJson(_barcodeScaleConfig));
            _barcodeScaleConfig.Name = txtName.Text.Trim();
            _barcodeScaleConfig.BarcodeScaleType = _scaleModelWrapper.FirstOrDefault(x => x.Value.Equals(comboBox1.SelectedItem.ToString())).Key;
            _barcodeScaleConfig.Ips = new List<string> { txtIp.Text.Trim() };          
            // Category ids are the distinct catids of the category markers.
            _selectedCategoriesIdCollection = PosPrintPlanGoodrs.Where(p => p.chooseid == 0 && p.idtype == 0).Select(s => s.catid.ToString()).ToList().Distinct().ToList();
            _barcodeScaleConfig.CatIds = string.Join(",", _selectedCategoriesIdCollection);
            // Goods ids are those whose category is not selected. Wrapping both sides in commas
            // matches whole ids only, so ",3," does not match inside ",31,". For example, with
            // CatIds "3,4", goods in category 3 are dropped and goods in category 5 are kept.
            _selectedGoodsIdCollection = PosPrintPlanGoodrs.Where(p => (("," + _barcodeScaleConfig.CatIds + ",").Contains("," + p.catid.ToString() + ",")) == false).Select(s => s.chooseid.ToString()).ToList();
            _barcodeScaleConfig.GoodsIds = string.Join(",", _selectedGoodsIdCollection);
            _barcodeScaleConfig.ScaleCode = scaleCode.ToString();
            _barcodeScaleConfig.HotKeyModel = _hotKeyInfos;
            _log.Debug("条码秤保存信息：" + JsonUtil.ObjectToJson(_barcodeScaleConfig));
            // If the save fails, the form stays open and no DialogResult is set.
            if (!_barcodeScaleEditService.Save(_barcodeScaleConfig))
                return;
            // Turns the saved key back into display text, the form Load expects when it presets
            // the combo from BarcodeScaleType.
            _barcodeScaleConfig.BarcodeScaleType = _scaleModelWrapper[_barcodeScaleConfig.BarcodeScaleType];
            DialogResult = DialogResult.OK;
        }

        private void btnAllCategory_BtnClick(object sender, EventArgs e)
        {
            // Acts as a toggle. When the number of category markers equals the first-level count
            // plus all second-level counts, everything is already selected and the list is
            // emptied. For example, two first-level categories with 3 and 0 children give 5, and 5
            // markers means clear.
            if (CurrCache.FirstCategoryCacheModels_PrePack.Count + CurrCache.FirstCategoryCacheModels_PrePack.Sum(f => f.SecondCategoryListCache.Count) == PosPrintPlanGoodrs.Where(p => p.idtype == 0 && p.chooseid == 0).ToList().Count)
            {
                this.PosPrintPlanGoodrs.Clear();
                // The controller is given the emptied list.
                NewGoodsConfigPrintController.GetInstance(_posConfigBc, this.PosPrintPlanGoodrs, null, null, newClassification1, true);
            }
            else
            {
                this.PosPrintPlanGoodrs.Clear();
                // Rebuilds in this order: each first-level marker, then each child marker followed
                // by the child's goods, then the first-level category's own goods.
                CurrCache.FirstCategoryCacheModels_PrePack.ForEach(item =>
                {
                    var catid = item.FirstCategory.id;
                    var good = new PosPrintPlanGoodr
                    {
                        catid = catid,
                        chooseid = 0,
                        idtype = 0
                    };
                    this.PosPrintPlanGoodrs.Add(good);
                    item.SecondCategoryListCache.ForEach(s =>
                    {
                        var secondcatid = s.SecondCategory.id;
                        var _good = new PosPrintPlanGoodr
                        {
                            catid = secondcatid,
                            chooseid = 0,
                            idtype = 0
                        };
                        this.PosPrintPlanGoodrs.Add(_good);
                        var _goods = CurrCache.PluGoods.Where(g => g.catid == secondcatid && g.isdeleted == false && g.parentid == 0).ToList();
                        GoodsToPosPrintPlanGoodr(_goods);
                    });
                    var goods = CurrCache.PluGoods.Where(g => g.catid == catid && g.isdeleted == false && g.parentid == 0).ToList();
                    GoodsToPosPrintPlanGoodr(goods);
                });

                // Reflects the rebuilt selection on the classification control's buttons.
                SetChecked(this.PosPrintPlanGoodrs);
            }
        }

        private void btnSetHotkeys_BtnClick(object sender, EventArgs e)
        {
            if (this._barcodeScaleConfig == null)
                return;
            MakeHotKeyModel makeHotKeyModel = new MakeHotKeyModel();//热键下发数据
            // Passes the combo's display text, not the wrapper key.
            makeHotKeyModel.BarcodeScaleType = comboBox1.SelectedItem?.ToString();
            // Hotkeys already edited in this form take precedence; otherwise the dialog starts
            // empty.
            makeHotKeyModel.HotKeyInfo = _hotKeyInfos ?? new List<HotKeyInfo>();//优先读缓存数据
            // The IPs come from the config as last saved, not from txtIp, so a newly typed IP is
            // not used here.
            makeHotKeyModel.Ips = _barcodeScaleConfig.Ips;
            using (FrmNewHotKey frmhota = new FrmNewHotKey(makeHotKeyModel))
            {
                frmhota.ShowDialog(this);
                // The result is read back however the dialog was closed, and it replaces the
                // form's hotkeys.
                _hotKeyInfos = frmhota.viewModel.HotKeyInfo;
            }
        }
    }
}
