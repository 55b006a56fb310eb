/*
 * Declares three internal integer enums that the admin pages cast to int for role checks and
 * channel types.
 */
namespace AutoWebSite.Admin
{
    internal enum ActiveEnum
    {
        浏览 = 0,
        插入 = 1,
        更新 = 2,
        删除 = 3
    }

    internal enum ChannelType
    {
        网站频道 = 0,
        留言板 = 1,
        自定义表单 = 2
    }

    internal enum RoleTableEnum
    {
        频道 = 0,
        信息 = 1,
        文字广告 = 2,
        图片广告 = 3,
        视频广告 = 4,
        会员 = 5,
        站点配置 = 6
    }
}
