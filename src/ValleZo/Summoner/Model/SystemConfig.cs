namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 存放系统配置
    /// </summary>
    public class SystemConfig : GDSystemConfig
    {       
    }
}
