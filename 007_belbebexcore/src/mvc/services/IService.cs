namespace belbebex.core.mvc.services
{
    /// <summary>
    /// 服务标记接口
    /// </summary>
    public interface IService
    {
    }
}
