/*
 * Carries one integer and one string in public fields, without methods.
 */
namespace belbebex.wpos.App.Components.PosWeb
{
    public class CheckInfo
    {
        public int ObjInt;
        public string ObjString;
    }
}
