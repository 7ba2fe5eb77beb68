using ValleZo.Summoner.DataEngine;
using ValleZo.Summoner.Model;


namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// Account group. Test and GM users are told apart from ordinary users.
    /// </summary>
    public enum UserGroupType
    {
       /// <summary>
       /// 非渠道用户
       /// </summary>
       ugNone=0,
      /// <summary>
      /// 渠道-测试用户(不可正式参与付费和KPI考核）
      /// </summary>
       ugTest=1,
      /// <summary>
      /// GM-用户组
      /// </summary>
       ugGm=2
    }
}
