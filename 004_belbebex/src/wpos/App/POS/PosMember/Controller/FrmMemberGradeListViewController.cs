/*
 * Fills a member-grade grid with one display row per grade fetched from PosMemberBC. SetOnClick
 * sets the top bar title. ShowResult then fetches the grades and passes them to SetBindingSource,
 * which empties the grid and adds a row for each grade's codes, labels and flags.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMain;

namespace belbebex.wpos.App.POS.PosMember.Controller
{
    class FrmMemberGradeListViewController
    {
        private readonly MetroGrid _memberGradeListView;
        private readonly PosMemberBC _posMemberBc;
        private readonly NewPosTopView _newPosTopView;

        public FrmMemberGradeListViewController(MetroGrid memberGradeListView, NewPosTopView posTopView, PosMemberBC posMemberBc)
        {
            this._memberGradeListView = memberGradeListView;
            this._newPosTopView = posTopView;
            this._posMemberBc = posMemberBc;
        }

        /// <summary>
        /// Each call refetches and rebuilds the whole grid, so calling it again refreshes the rows
        /// rather than appending to them.
        /// </summary>
        public void SetOnClick()
        {
            _newPosTopView.toptitle.Text = "会员等级管理";
            ShowResult();
        }


        private void ShowResult()
        {
            SetBindingSource(_posMemberBc.GetPosMemberGrades());
        }

        private void SetBindingSource(List<PosMemberGrade> memberGradeList)
        {
            void InitGridRow(List<PosMemberGrade> s)
            {
                s.ForEach(g =>
                {
                    // Stays empty when preferentialpolicy matches none of the five cases, which
                    // leaves that cell blank.
                    var c = "";
                    switch (g.preferentialpolicy)
                    {
                        case (int)PosMemberPreferentialPolicyEnum.NoPrefer:
                            c = "无优惠";
                            break;
                        case (int)PosMemberPreferentialPolicyEnum.Point:
                            c = "消费积分";
                            break;
                        case (int)PosMemberPreferentialPolicyEnum.UseVipPrice:
                            c = "会员价";
                            break;
                        case (int)PosMemberPreferentialPolicyEnum.FixedDiscount:
                            c = "固定折扣";
                            break;
                        case (int)PosMemberPreferentialPolicyEnum.DiscountPlan:
                            c = "折扣方案";
                            break;
                    };

                    // Values fill the grid columns by position, so their order must match the
                    // grid's column order. The fifth cell shows the rate for a fixed discount and
                    // the no-preference label for no policy. Otherwise it shows a VIP price level:
                    // usevipprice 1 to 4 gives the matching label and any other value gives the
                    // fifth. For example, policy Point with usevipprice 2 shows the second label.
                    // The deleted flag is inverted, so an active grade shows yes.
                    var content = new object[] { g.gradecode, g.gradename, c, g.scorerate,
                        g.preferentialpolicy == (int)PosMemberPreferentialPolicyEnum.FixedDiscount ? "固定折扣：" + g.discountrate.ToString() : g.preferentialpolicy == (int)PosMemberPreferentialPolicyEnum.NoPrefer? "无优惠" : g.usevipprice == 1 ? "会员价1" : g.usevipprice == 2? "会员价2" : g.usevipprice == 3? "会员价3": g.usevipprice == 4? "会员价4" : "会员价5",
                        g.tosavepoints == 1 ? "是" : "否",
                        g.ispromotiondisc == 1 ? "是" : "否",
                        g.isdeleted ? "否" : "是",
                        g.id };
                    _memberGradeListView.Rows.Add(content);
                });
            }

            _memberGradeListView.Rows.Clear();
            // Unbinding lets Rows.Add work, since a data-bound DataGridView rejects rows added by
            // hand.
            _memberGradeListView.DataSource = null;
            // A null or empty list leaves the grid with no rows.
            if (memberGradeList != null && memberGradeList.Count > 0)
            {
                InitGridRow(memberGradeList);
            }
        }
    }
}
