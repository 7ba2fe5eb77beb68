using ValleZo.Summoner.DataEngine;

namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 登陆帐号类型
    /// </summary>
    public enum AccountType
    {
       /// <summary>
       /// Members after this one are numbered implicitly. Inserting a member shifts every later
       /// code.
       /// </summary>
       actNone=0,
       actPhone,
       actQQ,
       actWechat,
       actSina,
       actFacebook,
       /// <summary>
       /// iOS类型
       /// </summary>
       actGameCenter,
       /// <summary>
       /// 会员登陆模式
       /// </summary>
       actUserName,
       actGcid
    }
}
