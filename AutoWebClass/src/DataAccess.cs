/*
 * Static helpers read and write the Users and Administrator tables through the AutoWebSiteEntities
 * context, answer permission questions from the role rules linked to either kind of account, and
 * report a network adapter address and the assembly location. Every database method builds its own
 * context from the AutoWebSiteConnectionString connection string. No tracked state is therefore
 * shared between calls, and each change is committed by that method's own SaveChanges. Lookups
 * return null or an empty result when nothing matches rather than throwing, and the update and
 * delete methods find rows by Id alone. RoleCheck and RoleTableRrcordIds walk the same
 * account-to-role-to-rule links: one decides a single action and the other collects record ids.
 */
using System;
using System.Linq;
using System.Data.Objects;
using System.Configuration;
using System.Linq.Expressions;
using System.Collections;
using System.Net.NetworkInformation;
using System.Reflection;


namespace AutoWebClass
{
    public class DataAccess
    {
        //定义站点启用或停用[true]启用站点功能，[false]禁止使用，显示该站点已经被您停止使用；
        internal static bool Sation = true;

        //用户名重复性验证
        public static bool SameName(string name)
        {
            // The flag starts as not taken; either table below can set it to true, and nothing
            // sets it back.
            bool flag = false;//定义返回值
            // A null or empty name is reported as taken, so it counts as unusable and no database
            // query is made.
            if (name == null || name.Length == 0) return true; ;
            // ConfigurationManager returns null for a missing connection string name, so ToString
            // throws NullReferenceException if the configuration lacks this entry. Every method
            // below opens its context the same way.
            AutoWebSiteEntities autoWebSiteEntity = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            // Names are checked across both account tables. A name held only by an administrator
            // still counts as a duplicate of a user name, and the reverse.
            IQueryable<Administrator> Administrators = autoWebSiteEntity.Administrator.Where(Administrator => Administrator.Name == name);
            if (Administrators.Count() > 0) flag = true;

            IQueryable<Users> Userss = autoWebSiteEntity.Users.Where(Users => Users.Name == name);
            if (Userss.Count() > 0) flag = true;

            return flag;
        }

        #region - 用户单元 - 普通操作 - 不含任何权限验证 - 数据库操作DataAccess封装 -
        /// <summary>
        /// - 查询一个用户 - 通过用户登录名 - 不含任何权限验证 -
        /// 处理通过用户登录名查找用户。
        /// </summary>
        /// <param name="name">用户的名称。</param>
        public static User GetUserByName(string name)
        {
            //创建数据对象的引用
            AutoWebSiteEntities autoWebSiteEntity = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            //使用Lambda表达式查询数据库，并返回结果到内存缓冲区
            IQueryable<Users> usersList = autoWebSiteEntity.Users.Where(Users => Users.Name == name);

            //存在，就返回，否则，返回null；
            if (usersList.Count() > 0) return new User(usersList.First());
            else return null;
        }

        /// <summary>
        /// - 查询一个用户 - 通过用户ID - 不含任何权限验证 - 
        /// 处理通过用户ID查找用户。
        /// </summary>
        /// <param name="id">用户的ID。</param>
        public static User GetUserById(int id)
        {
            //创建数据对象的引用
            AutoWebSiteEntities autoWebSiteEntity = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            //使用Lambda表达式查询数据库，并返回结果到内存缓冲区
            IQueryable<Users> usersList = autoWebSiteEntity.Users.Where(Users => Users.Id == id);
            //存在，就返回，否则，返回null；
            if (usersList.Count() > 0) return new User(usersList.First());
            else return null;
        }

        //新增用户
        public static void AddUser(Users users)
        {
            // This throws before any context is opened, so nothing is written for a null argument.
            if (users == null) throw new ArgumentNullException() ;
            //创建数据对象的引用
            AutoWebSiteEntities autoWebSiteEntity = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            //新增普通用户/管理员->所需共有信息
            users.AddTime = System.DateTime.Now;
            // AddTime has just been stamped with the server's local clock, replacing any value the
            // caller set. The row is only queued here; SaveChanges on the next line writes it and
            // throws if the database rejects it.
            autoWebSiteEntity.AddToUsers(users);
            autoWebSiteEntity.SaveChanges();
        }

        //修改用户
        public static void ModiUser(Users users)
        {
            // Only users.Id selects the row; every other property of the argument is treated as an
            // optional new value.
            if (users == null) throw new ArgumentNullException();
            //创建数据对象的引用
            AutoWebSiteEntities autoWebSiteEntity = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            //Lambda遍历->寻找->用户组中Id相同的用户->返回一个用户（Users）
            var u = autoWebSiteEntity.Users.Where(Users => Users.Id == users.Id).FirstOrDefault();
            // When no row has that Id, the method returns without saving and without error.
            // Otherwise each non-null property of the argument overwrites the stored one and a
            // null leaves it unchanged. An object with only Id and Mobile set changes just the
            // mobile number, and no property can be cleared to null this way.
            if (u != null)//匹配成功
            {
                //以下所有需替换属性都不可为空
                
                //检查->参数中用户注册地址是否有值
                if (users.Address != null)
                {
                    //有值，替换[Address]属性
                    u.Address = users.Address;
                }
                //检查->参数中用户账户注册时间是否有值
                if (users.AddTime != null)
                {
                    //有值，替换[AddTime]属性
                    u.AddTime = users.AddTime;
                }
                //检查->参数中用户审核状态是否有值
                if (users.Checked != null)
                {
                    //有值，替换[Checked]属性
                    u.Checked = users.Checked;
                }
                //检查->参数中用户登录时密码错误次数是否有值
                if (users.ErrorNum != null)
                {
                    //有值，替换[ErrorNum]属性
                    u.ErrorNum = users.ErrorNum;
                }
                //检查->参数中用户的好友ID是否有值
                if (users.FriendIds != null)
                {
                    //有值，替换[FriendIds]属性
                    u.FriendIds = users.FriendIds;
                }
                //检查->参数中用户头像是否有值
                if (users.Head != null)
                {
                    //有值，替换[Head]属性
                    u.Head = users.Head;
                }
                //检查->参数中用户正常登录后的时间是否有值
                if (users.LastTime != null)
                {
                    //有值，替换[LastTime]属性
                    u.LastTime = users.LastTime;
                }
                //检查->参数中用户是否被锁定登录是否有值
                if (users.Locked != null)
                {
                    //有值，替换[Locked]属性
                    u.Locked = users.Locked;
                }
                //检查->参数中用户注册时移动电话是否有值
                if (users.Mobile != null)
                {
                    //有值，替换[Mobile]属性
                    u.Mobile = users.Mobile;
                }
                //检查->参数中用户注册时MSN是否有值
                if (users.MSN != null)
                {
                    //有值，替换[MSN]属性
                    u.MSN = users.MSN;
                }
                //检查->参数中用户的昵称是否有值
                if (users.MyName != null)
                {
                    //有值，替换[MyName]属性
                    u.MyName = users.MyName;
                }
                //检查->参数中用户的用户名是否有值
                if (users.Name != null)
                {
                    //有值，替换[Name]属性
                    u.Name = users.Name;
                }
                //检查->参数中用户的登录密码散列值是否有值
                if (users.PasswordHash != null)
                {
                    //有值，替换[PasswordHash]属性
                    u.PasswordHash = users.PasswordHash;
                }
                //检查->参数中用户的登录时密码简易盐值是否有值
                if (users.PasswordSalt != null)
                {
                    //有值，替换[PasswordSalt]属性
                    u.PasswordSalt = users.PasswordSalt;
                }
                //检查->参数中用户注册时邮编是否有值
                if (users.Postcode != null)
                {
                    //有值，替换[Postcode]属性
                    u.Postcode = users.Postcode;
                }
                //检查->参数中用户注册时QQ是否有值
                if (users.QQ != null)
                {
                    //有值，替换[QQ]属性
                    u.QQ = users.QQ;
                }
                //检查->参数中用户性别是否有值
                if (users.Sex != null)
                {
                    //有值，替换[Sex]属性
                    u.Sex = users.Sex;
                }
                //检查->参数中用户注册时座机是否有值
                if (users.Tel != null)
                {
                    //有值，替换[Tel]属性
                    u.Tel = users.Tel;
                }
                //保存修改信息到数据库
                autoWebSiteEntity.SaveChanges();
            }
            //匹配失败，不做任何操作->直接退出
        }

        //删除单个用户
        public static void DelUser(Users users)
        {
            // Only the Id of the argument is used to find the row; its other properties are
            // ignored.
            if (users == null) throw new ArgumentNullException(); 
            //创建数据对象的引用
            AutoWebSiteEntities autoWebSiteEntity = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            //Lambda遍历->寻找->用户组中Id相同的用户->返回一个用户集（Users）
            IQueryable<Users> Userss = autoWebSiteEntity.Users.Where(Users => Users.Id == users.Id);
            // An Id with no row is not an error: nothing is deleted or saved. Count and First run
            // as two separate queries.
            if (Userss != null && Userss.Count() > 0)
            {
                //匹配成功，删除一个用户
                autoWebSiteEntity.DeleteObject(Userss.First());
                //保存修改信息到数据库
                autoWebSiteEntity.SaveChanges();
            }
            //匹配失败，不做任何操作->直接退出
        }
        #endregion

        #region - 管理员单元 - 普通操作 - 不含任何权限验证 - 数据库操作DataAccess封装 -
        /// <summary>
        /// - 查询一个管理员 - 通过管理员登录名 - 不含任何权限验证 -
        /// 处理通过管理员登录名查找管理员。
        /// </summary>
        /// <param name="name">用户的名称。</param>
        public static Admin GetAdminByName(string name)
        {
            //创建数据对象的引用
            AutoWebSiteEntities autoWebSiteEntity = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            //使用Lambda表达式查询数据库，并返回结果到内存缓冲区
            IQueryable<Administrator> Administrators = autoWebSiteEntity.Administrator.Where(Administrator => Administrator.Name == name);

            //存在，就返回，否则，返回null；
            if (Administrators.Any()) return new Admin(Administrators.First());
            else return null;
        }

        /// <summary>
        /// - 查询一个管理员 - 通过管理员ID - 不含任何权限验证 - 
        /// 处理通过管理员ID查找管理员。
        /// </summary>
        /// <param name="id">用户的ID。</param>
        public static Admin GetAdminById(int id)
        {
            //创建数据对象的引用
            AutoWebSiteEntities autoWebSiteEntity = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            //使用Lambda表达式查询数据库，并返回结果到内存缓冲区
            IQueryable<Administrator> Administrators = autoWebSiteEntity.Administrator.Where(Administrator => Administrator.Id == id);
            //存在，就返回，否则，返回null；
            if (Administrators.Any()) return new Admin(Administrators.First());
            else return null;
        }

        //新增管理员
        public static void AddAdmin(Administrator administrator)
        {
            // Unlike AddUser, no timestamp is set here, so every value stored for the new
            // administrator comes from the caller.
            if (administrator == null) throw new ArgumentNullException();
            //创建数据对象的引用
            AutoWebSiteEntities autoWebSiteEntity = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            //新增管理员->所需共有信息
            autoWebSiteEntity.AddToAdministrator(administrator);
            autoWebSiteEntity.SaveChanges();
        }

        //修改管理员
        public static void ModiAdmin(Administrator administrator)
        {
            // The same partial-update rule as ModiUser applies: the row is chosen by Id alone and
            // only non-null properties of the argument are copied.
            if (administrator == null) throw new ArgumentNullException();
            //创建数据对象的引用
            AutoWebSiteEntities autoWebSiteEntity = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            //Lambda遍历->寻找->管理员组中Id相同的用户->返回一个管理员（Administrator）
            var Administrators = autoWebSiteEntity.Administrator.Where(Administrator => Administrator.Id == administrator.Id).FirstOrDefault();

            // No match means no save and no error. A null IfMaster keeps the stored flag, so
            // super-administrator status changes only when an explicit value is passed.
            if (Administrators != null)//匹配成功
            {
                //以下所有需替换属性都不可为空

                //检查->参数中管理员登录时密码错误次数是否有值
                if (administrator.ErrorNum != null)
                {
                    //有值，替换[ErrorNum]属性
                    Administrators.ErrorNum = administrator.ErrorNum;
                }
                //检查->参数中是否为超级管理员是否有值
                if (administrator.IfMaster != null)
                {
                    //有值，替换[IfMaster]属性
                    Administrators.IfMaster = administrator.IfMaster;
                }
                //检查->参数中管理员前次登录时间是否有值
                if (administrator.LastTime != null)
                {
                    //有值，替换[LastTime]属性
                    Administrators.LastTime = administrator.LastTime;
                }
                //检查->参数中管理员是否被锁定是否有值
                if (administrator.Lock != null)
                {
                    //有值，替换[Lock]属性
                    Administrators.Lock = administrator.Lock;
                }
                //检查->参数中登录名是否有值
                if (administrator.Name != null)
                {
                    //有值，替换[Name]属性
                    Administrators.Name = administrator.Name;
                }
                //检查->参数中管理员登录密码散列值是否有值
                if (administrator.PasswordHash != null)
                {
                    //有值，替换[PasswordHash]属性
                    Administrators.PasswordHash = administrator.PasswordHash;
                }
                //检查->参数中管理员登录时密码简易盐值是否有值
                if (administrator.PasswordSalt != null)
                {
                    //有值，替换[PasswordSalt]属性
                    Administrators.PasswordSalt = administrator.PasswordSalt;
                }
                //保存修改信息到数据库
                autoWebSiteEntity.SaveChanges();
            }
            //匹配失败，不做任何操作->直接退出
        }

        //删除单个管理员
        public static void DelAdmin(Administrator administrator)
        {
            // Deletion is by Id only; an Id with no row is ignored without error.
            if (administrator == null) throw new ArgumentNullException(); 
            //创建数据对象的引用
            AutoWebSiteEntities autoWebSiteEntity = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
            //Lambda遍历->寻找->管理员组中Id相同的用户->返回一个管理员集（Administrator）
            IQueryable<Administrator> Administrators = autoWebSiteEntity.Administrator.Where(Administrator => Administrator.Id == administrator.Id);
            if (Administrators != null && Administrators.Count() > 0)
            {
                //匹配成功，删除一个管理员
                autoWebSiteEntity.DeleteObject(Administrators.First());
                //保存修改信息到数据库
                autoWebSiteEntity.SaveChanges();
            }
            //匹配失败，不做任何操作->直接退出
        }
#endregion

        //权利验证
        public static bool RoleCheck(int tableEnum, int recordId, int activeEnum, int userId, bool userType)
        {
            // The method returns true only when a permission is found. An unknown account, no rule
            // for the table and record, or an activeEnum outside 0 to 5 all give false.
            bool flag = false;//定义返回值

            AutoWebSiteEntities autoWebSiteEntity = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

            // userType true looks up an administrator and false looks up a user; since it is a
            // bool, exactly one of the two branches runs.
            if (userType == true)//userTypeAdmin
            {
                Administrator Administrators = autoWebSiteEntity.Administrator.Where(a => a.Id == userId).FirstOrDefault();
                if (Administrators == null) return false;
                // An administrator whose IfMaster is true is granted every action on every record
                // without any rule being read.
                if (Administrators.IfMaster != null && Administrators.IfMaster.Value == true) return true;

                // Each linked role is reached through its navigation collection, and that role's
                // rules are scanned for one whose TableEnum and RecordId both equal the arguments.
                foreach (var r in Administrators.Relation_Role_Administrator)
                {
                    foreach (var roleRule in r.Role.RoleRule)
                    {

                        RoleRule rr0 = roleRule;
                        if (rr0.TableEnum == tableEnum && rr0.RecordId == recordId)
                        {
                            // activeEnum picks the flag: 0 select, 1 insert, 2 update, 3 delete, 4
                            // check, 5 lock. A null flag counts as denied. For example, activeEnum
                            // 2 with a matching rule whose UpdateTo is true sets flag.
                            switch (activeEnum)
                            {
                                case 0: if (rr0.SelectTo != null && rr0.SelectTo.Value) flag = true; break;
                                case 1: if (rr0.InsertTo != null && rr0.InsertTo.Value) flag = true; break;
                                case 2: if (rr0.UpdateTo != null && rr0.UpdateTo.Value) flag = true; break;
                                case 3: if (rr0.DeleteTo != null && rr0.DeleteTo.Value) flag = true; break;
                                case 4: if (rr0.CheckTo != null && rr0.CheckTo.Value) flag = true; break;
                                case 5: if (rr0.LockTo != null && rr0.LockTo.Value) flag = true; break;
                            }
                            // Scanning of this role stops at its first rule for the table and
                            // record, whether or not that rule allowed the action. Later rules of
                            // the same role for that pair are not consulted, but the next role is
                            // still tried.
                            break;
                        }
                    }
                    // The loop stops at the first role that grants the action; one granting role
                    // is enough.
                    if (flag == true) break;
                }

            }

            // Users have no master flag, so their access comes only from rules reached through
            // Relation_Role_Users, checked the same way as for administrators.
            if (userType == false)//userTypeUser
            {
                Users Userss = autoWebSiteEntity.Users.Where(a => a.Id == userId).FirstOrDefault();
                if (Userss == null) return false;

                foreach (var r in Userss.Relation_Role_Users)
                {
                    foreach (var roleRule in r.Role.RoleRule)
                    {

                        RoleRule rr1 = roleRule;
                        if (rr1.TableEnum == tableEnum && rr1.RecordId == recordId)
                        {
                            switch (activeEnum)
                            {
                                case 0: if (rr1.SelectTo != null && rr1.SelectTo.Value) flag = true; break;
                                case 1: if (rr1.InsertTo != null && rr1.InsertTo.Value) flag = true; break;
                                case 2: if (rr1.UpdateTo != null && rr1.UpdateTo.Value) flag = true; break;
                                case 3: if (rr1.DeleteTo != null && rr1.DeleteTo.Value) flag = true; break;
                                case 4: if (rr1.CheckTo != null && rr1.CheckTo.Value) flag = true; break;
                                case 5: if (rr1.LockTo != null && rr1.LockTo.Value) flag = true; break;
                            }
                            break;
                        }
                    }
                    if (flag == true) break;
                }
            }
            return flag;
        }

        //根据表名,用户ID和用户类型获得所有Id列表
        public static ArrayList RoleTableRrcordIds(int tableEnum, int userId, bool userType)
        {
            // The list collects the RecordId of every rule for the given table that the account's
            // roles reach. It stays empty when the account does not exist.
            ArrayList idLists = new ArrayList();

            AutoWebSiteEntities autoWebSiteEntity = new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());

            if (userType == true)//userTypeAdmin
            {
                Administrator Administrators = autoWebSiteEntity.Administrator.Where(a => a.Id == userId).FirstOrDefault();
                if (Administrators == null) return idLists;
                // A master administrator also gets an empty list, the same result as a missing
                // account. The list alone therefore cannot tell unrestricted access from none.
                if (Administrators.IfMaster != null && Administrators.IfMaster.Value == true) return idLists;

                foreach (var r in Administrators.Relation_Role_Administrator)
                {
                    foreach (var roleRule in r.Role.RoleRule)
                    {
                        RoleRule rr0 = roleRule;
                        // Ids are added in role-then-rule order with no de-duplication, so a
                        // record granted by two roles appears twice.
                        if (rr0.TableEnum == tableEnum) idLists.Add(rr0.RecordId);
                    }

                }

            }

            if (userType == false)//userTypeUser
            {
                Users Userss = autoWebSiteEntity.Users.Where(a => a.Id == userId).FirstOrDefault();
                if (Userss == null) return idLists;

                foreach (var r in Userss.Relation_Role_Users)
                {
                    foreach (var roleRule in r.Role.RoleRule)
                    {

                        RoleRule rr1 = roleRule;
                        if (rr1.TableEnum == tableEnum) idLists.Add(rr1.RecordId);

                    }
                }
            }
            return idLists;
        }

        //获取网卡Mac
        public static string GetNetCardMac()
        {
            // The result stays empty when the machine reports no network interfaces.
            string MAC = "";

            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface adapter in adapters)
            {
                // The address comes from whichever interface the operating system lists first,
                // loopback included, and the loop then stops. PhysicalAddress.ToString gives hex
                // digits with no separators, and an interface without a hardware address yields an
                // empty string.
                MAC = adapter.GetPhysicalAddress().ToString();
                break;
            }

            return MAC;
        }

        //获得当前执行文件路径
        public static string GetDllPath()
        {
            return Assembly.GetExecutingAssembly().EscapedCodeBase;
        }

    }
}
