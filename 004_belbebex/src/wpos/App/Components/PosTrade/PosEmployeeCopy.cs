/*
 * Subclass of PosEmployee that adds a public integer state field.
 */
using belbebex.pos.model.cashierdb.table;

namespace belbebex.wpos.App.Components.PosTrade
{
    public class PosEmployeeCopy : PosEmployee
    {
        public int state;
    }
}
