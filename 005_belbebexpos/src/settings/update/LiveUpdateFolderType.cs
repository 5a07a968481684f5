/*
 * Defines six folder categories, explicitly numbered zero through five.
 */
namespace belbebex.pos.settings.update
{
    public enum LiveUpdateFolderType
    {
        Bin = 0,
        ConfStatic = 1,
        Pictures = 2,
        Template = 3,
        Data = 4,
        SQL = 5
    }
}
