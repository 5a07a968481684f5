// Replacement for BarcodeLib (not served): the enumerations the till passes to Barcode, only the values it uses.
namespace BarcodeLib
{
    /// <summary>条码类型</summary>
    public enum TYPE
    {
        EAN13,
        CODE128
    }

    /// <summary>条码在图片中的横向位置</summary>
    public enum AlignmentPositions
    {
        CENTER
    }

    /// <summary>条码文字的位置</summary>
    public enum LabelPositions
    {
        BOTTOMCENTER
    }

    /// <summary>GetImageData 输出的图片格式</summary>
    public enum SaveTypes
    {
        GIF
    }
}
