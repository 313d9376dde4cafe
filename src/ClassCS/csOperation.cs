namespace ClassCS
{
    /// <summary>
    /// 数据操作类，数据访问见 csBasic
    /// </summary>
    public class csOperation : ClassBasic.csBasic
    {
    }
}
