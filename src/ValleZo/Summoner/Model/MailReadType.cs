using ValleZo.Summoner.DataEngine;


namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 邮件删除类型
    /// </summary>
	public enum MailReadType
	{
        /// <summary>
        /// How a mail is removed: after reading or after claiming its attachment.
        /// </summary>
        otNone=0,
        /// <summary>
        /// 已读，并删除
        /// </summary>
        otReadDel=1,
        /// <summary>
        /// 领取，并删除
        /// </summary>
        otGotDel=2
	}
}
