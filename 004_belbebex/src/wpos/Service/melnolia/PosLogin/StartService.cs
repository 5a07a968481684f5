/*
 * Reads single POS options and rescales stored label-print settings. CorrectLabelTemplate takes
 * the shared ReadAllOpt._dbLock and works in one data context. It deletes the "文本录入" tag rows,
 * fixes "条码（图）" and "追溯码" at 1 by 1, rescales other widths, heights and every font size through
 * PosPrintPub, and commits. It then widens the bottom blank of print plans with type 4 or 5.
 */
using System.Linq;
using belbebex.core.db;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.driver;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.Service.melnolia.PosLogin
{
    public class StartService : pos.services.CrudService
    {
        public StartService() : base(DataSourcesManager.DefaultDataSource) { }

        public pos.model.cashierdb.table.PosOpt getOption(string optName)
        {
            using (var cdb = new CashierDataContext(Connect()))
            {
                // Returns null when no row has that name, and takes the first match when names
                // repeat.
                return cdb.PosOpt.Where(x=>x.OptName==optName).FirstOrDefault();
            }
        }
        public void CorrectLabelTemplate()
        {
            lock (ReadAllOpt._dbLock)
            {
                using (var cdb = new CashierDataContext(Connect()))
                {
                    var details = cdb.PosPrintTagConfig.ToList();
                    if (details.Count > 0)
                    {
                        foreach (var item in details)
                        {
                            /*文本录入已经没用了*/
                            if (item.name == "文本录入")
                            {
                                cdb.PosPrintTagConfig.DeleteOnSubmit(item);
                            }
                            /*条码（图）和追溯码的宽和高全部写1*/
                            if (item.name == "条码（图）" || item.name == "追溯码")
                            {
                                item.widthM = 1;
                                item.heightM = 1;

                            }
                            else
                            {
                                // Missing sizes are passed to the PosPrintPub converters as 0.
                                item.heightM = PosPrintPub.GetNewHeight(item.heightM.GetValueOrDefault());
                                item.widthM = PosPrintPub.GetNewWidth(item.widthM.GetValueOrDefault());
                            }
                            item.size = PosPrintPub.GetNewFontSize(item.size.GetValueOrDefault());
                        }
                        // Deletions and edits are committed together, and an empty tag table skips
                        // this submit.
                        cdb.SubmitChanges();
                    }
                    //检查打印方案，加宽对应快递打印方案的底部空白
                    var printplan = cdb.PosPrintPlan.Where(p => p.printtype == 4 || p.printtype == 5).ToList();
                    if (printplan.Count > 0)
                    {
                        foreach (var item in printplan)
                        {
                            // Each call adds 3 again, so running this method twice widens the
                            // blank by 6.
                            item.bottomblank = item.bottomblank + 3;
                        }
                        cdb.SubmitChanges();
                    }
                }
            }
        }
    }
}
