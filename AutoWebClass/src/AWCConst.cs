namespace AutoWebClass
{
    /// <summary>
    /// 站点常量
    /// </summary>
    public class AWCConst
    {
        /// <summary>
        /// 频道类型，与 Channel.ChannelType 的取值相同
        /// </summary>
        public enum ChannelEnum
        {
            BoardModel = 1,//留言板
            FormModel = 2//自定义表单
        }

        /// <summary>
        /// 频道操作，与 DataAccess.RoleCheck 的操作编号相同
        /// </summary>
        public enum Operate
        {
            Generate = 0,//浏览
            Add = 1,//插入
            Set = 2,//更新
            Del = 3//删除
        }
    }
}
