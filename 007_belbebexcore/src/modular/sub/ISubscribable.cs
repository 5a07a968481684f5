namespace belbebex.core.modular.sub
{
    /// <summary>
    /// Exposes the Subscription that applies to the implementing type.
    /// </summary>
    public interface ISubscribable
    {
        /// <summary>
        /// 订阅
        /// </summary>
        /// <returns></returns>
        Subscription GetSubscription();
    }
}
