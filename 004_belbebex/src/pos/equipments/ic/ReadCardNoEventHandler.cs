namespace belbebex.pos.equipments.ic
{
    /// <summary>
    /// 读到卡号（或读卡器的提示）时触发
    /// </summary>
    public delegate void ReadCardNoEventHandler(object sender, IcCardReadingEventArgs e);
}
