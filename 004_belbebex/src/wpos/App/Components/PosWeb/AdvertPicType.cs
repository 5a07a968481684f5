/*
 * Four ad-image slots, login and activation each in light and dark, valued 0 to 3.
 */
namespace belbebex.wpos.App.Components.PosWeb
{
    /// <summary>
    /// 广告图位置：登录页（浅色/深色）与激活页（浅色/深色），PosApi.GetLoginAdvertPicture 按它选 placeCode。
    /// </summary>
    public enum AdvertPicType
    {
        loginWhite,
        loginBlack,
        activeWhite,
        activeBlack
    }
}
