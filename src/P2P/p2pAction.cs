namespace P2P
{
    /// <summary>
    /// 消息类型
    /// </summary>
    public enum p2pAction
    {
        NormalMsg
    }
}
