/*
 * Creates, changes, deletes and signs in two kinds of accounts, site users and administrators,
 * through DataAccess. Each create or password change draws a fresh random salt and stores only
 * that salt and the salted SHA1 hash; CheckUserPassword and the two login methods recompute the
 * hash and compare it with the stored one. User login records the user id in session and writes an
 * encrypted cookie with the name and hash, which LoginStation later reads back to recognise the
 * visitor. Administrator login hands off to forms authentication instead. Both logins count wrong
 * passwords and refuse entry once the count reaches 10.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Transactions;
using System.Web.Security;
using System.Data;
using System.Data.Entity;
using System.IO;
using System.Data.Entity.Validation;
using System.Web;

namespace AutoWebClass
{
    public class Membership
    {
        /// <summary>
        /// Passed to HashAlgorithm.Create; SHA1 yields 20 bytes, which is 28 Base64 characters.
        /// Changing it would make every stored hash stop matching, since comparisons are plain
        /// string equality.
        /// </summary>
        public const string PasswordHashAlgorithmName = "SHA1";
        /// <summary>
        /// Hashes salt bytes followed by the UTF-16 password bytes. With a 16-byte salt and
        /// password "ab" (4 bytes), the 20-byte buffer is hashed and returned as Base64.
        /// </summary>
        private static string EncodePassword(string password, string salt)
        {
            byte[] passwordBytes = Encoding.Unicode.GetBytes(password);
            byte[] saltBytes = Convert.FromBase64String(salt);
            byte[] hashBytes = new byte[saltBytes.Length + passwordBytes.Length];
            byte[] hashedData = null;
            // Salt goes first and password second; swapping the order would change every hash and
            // break existing logins.
            Buffer.BlockCopy(saltBytes, 0, hashBytes, 0, saltBytes.Length);
            Buffer.BlockCopy(passwordBytes, 0, hashBytes, saltBytes.Length,
            passwordBytes.Length);
            HashAlgorithm hashAlg = HashAlgorithm.Create(PasswordHashAlgorithmName);
            hashedData = hashAlg.ComputeHash(hashBytes);
            return Convert.ToBase64String(hashedData);
        }
        /// <summary>
        /// 16 random bytes from the cryptographic generator, returned as a 24-character Base64
        /// string that EncodePassword decodes back to bytes.
        /// </summary>
        private static string GenerateSalt()
        {
            byte[] saltBytes = new byte[16];
            new RNGCryptoServiceProvider().GetBytes(saltBytes);
            return Convert.ToBase64String(saltBytes);
        }

        /// <summary>
        /// 创建用户
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        public static void CreateUsers(string userName, string password)
        {
            Users users = new Users();
            users.Name = userName;
            // The salt must be set before hashing because EncodePassword reads it from the record.
            users.PasswordSalt = GenerateSalt();
            users.PasswordHash = EncodePassword(password, users.PasswordSalt);
            DataAccess.AddUser(users);
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="users"></param>
        /// <param name="password"></param>
        public static void ModiPassword(Users users, string password)
        {
            // A new salt on every change means the same password still produces a different hash.
            users.PasswordSalt = GenerateSalt();
            users.PasswordHash = EncodePassword(password, users.PasswordSalt);
            DataAccess.ModiUser(users);
        }

        /// <summary>
        /// 检查用户密码是否正确
        /// </summary>
        /// <param name="users"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static bool CheckUserPassword(Users users, string password)
        {
            // Reuses the stored salt so the same password reproduces the stored hash.
            string passwordHash = EncodePassword(password, users.PasswordSalt);
            if (passwordHash == users.PasswordHash)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 修改用户
        /// </summary>
        /// <param name="users"></param>
        public static void ModiUsers(Users users)
        {
            DataAccess.ModiUser(users);
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="users"></param>
        public static void DelUsers(Users users)
        {
            DataAccess.DelUser(users);
        }

        /// <summary>
        /// 用户登录
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static void Login(string userName, string password, bool rememberMe)
        {
            // Checks run in order: missing account, lock flag, error count, then password; any
            // failure throws a plain Exception whose message is meant for display.
            User user = DataAccess.GetUserByName(userName);
            if (user == null)
            {
                throw new Exception("用户不存在！");
            }
            // Only an explicit true blocks login.
            if (user.Users.Locked == true)
            {
                throw new Exception("用户被锁定，请联系管理员！");
            }
            int errorNum = user.Users.ErrorNum ?? 0;
            // The counter reaches 10 only through wrong passwords below, so with ErrorNum at 9 one
            // more miss sets it to 10 and every later attempt stops here, even with the right
            // password.
            if (errorNum >= 10)//错误次数大于10次
            {
                throw new Exception("密码错误次数超限，请联系管理员");
            }
            string passwordHash = EncodePassword(password, user.Users.PasswordSalt);

            if (passwordHash != user.Users.PasswordHash)
            {
                // The incremented count is saved before throwing, so it persists across requests.
                errorNum = user.Users.ErrorNum ?? 0;
                user.Users.ErrorNum = errorNum + 1;
                ModiUsers(user.Users);
                throw new Exception("密码错误！");
            }
            // A successful login resets the counter to 0 and records the time.
            user.Users.LastTime = DateTime.Now;
            user.Users.ErrorNum = 0;
            ModiUsers(user.Users);
            // Stored as a string; LoginStation converts it back with Convert.ToInt32.
            HttpContext.Current.Session["AutoWebSiteUserId"] = user.Users.Id.ToString();
            EncryptedQueryString queryString = new EncryptedQueryString();
            queryString.Add("AutoWebSiteUserName", userName);
            queryString.Add("AutoWebSitePassWordHash", user.Users.PasswordHash);
            // The cookie carries the stored hash, so changing the password, which sets a new salt
            // and hash, makes cookies issued earlier stop matching.
            string key = queryString.ToString();
            HttpCookie cookie = new HttpCookie("AutoWebSiteUserKey");
            // A persistent cookie lasts one year; otherwise it expires after three minutes.
            if (rememberMe) cookie.Expires = DateTime.Now.AddYears(1);
            else
                cookie.Expires = DateTime.Now.AddMinutes(3);
            cookie.Value = key;
            HttpContext.Current.Response.Cookies.Add(cookie);
        }

        /// <summary>
        /// 登录站点
        /// </summary>
        public static Users LoginStation()
        {
            // Returns null when neither the session nor the cookie identifies a user. A valid
            // cookie overrides the user found through the session.
            Users _users = new Users();
            bool b = false;
            if (HttpContext.Current.Session["AutoWebSiteUserId"] != null)
            {
                try
                {
                    // A non-numeric value or an id with no matching user throws, and the empty
                    // catch leaves b false.
                    int userId = Convert.ToInt32(HttpContext.Current.Session["AutoWebSiteUserId"].ToString());
                    if (userId > 0)
                    {
                        _users=DataAccess.GetUserById(userId).Users;
                        b = true;
                    }
                }
                catch
                {
                }
            }
            bool c = false;
            if (HttpContext.Current.Request.Cookies["AutoWebSiteUserKey"] != null)
            {
                if ((HttpContext.Current.Request.Cookies["AutoWebSiteUserKey"].Value != null) &&
                         (HttpContext.Current.Request.Cookies["AutoWebSiteUserKey"].Value.Length > 0))
                {
                    string userName = "";
                    string userPassWordHash = "";
                    // Not inside a try, so a malformed or undecryptable cookie value raises an
                    // exception to the caller.
                    EncryptedQueryString enString = new EncryptedQueryString(HttpContext.Current.Request.Cookies["AutoWebSiteUserKey"].Value);
                    foreach (string key in enString.Keys)
                    {
                        // Keys are compared in lowercase because StringDictionary lowercases them
                        // when storing, even though Login adds them in mixed case.
                        if (key.ToString() == "autowebsiteusername")
                        {
                            userName = enString[key];
                        }
                        if (key.ToString() == "autowebsitepasswordhash")
                        {
                            userPassWordHash = enString[key];
                        }
                    }
                    if ((userName.Length > 0) && (userPassWordHash.Length > 0))
                    {
                        User cookieUser = DataAccess.GetUserByName(userName);
                        Users cookieUsers = cookieUser == null ? null : cookieUser.Users;
                        // Applies the same lock and error-count gates as Login, then requires the
                        // cookie hash to equal the current stored hash.
                        if (cookieUsers != null && cookieUsers.Locked != true && (cookieUsers.ErrorNum ?? 0) < 10 &&
                            cookieUsers.PasswordHash == userPassWordHash)
                        {
                            _users=cookieUsers;
                            c=true;
                        }
                    }
                }
            }
            // Either source alone is enough to return a user.
            if((!b) && (!c)) return null;
            return _users ; 
        }

        /// <summary>
        /// 用户退出
        /// </summary>
        public static void UserQuit()
        {
            // Clears every session value, including the user id that LoginStation reads.
            HttpContext.Current.Session.Clear();
            // Clearing the outgoing cookies must come before adding the expiring cookie below, or
            // that cookie would be removed too.
            HttpContext.Current.Response.Cookies.Clear();
            try
            {
                HttpCookie cookie = new HttpCookie("AutoWebSiteUserKey");
                // An expiry in the past with an empty value tells the browser to delete the
                // sign-in cookie.
                cookie.Expires = DateTime.Now.AddDays(-1);
                cookie.Value = "";
                HttpContext.Current.Response.Cookies.Add(cookie);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 创建管理员
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        public static void CreateAdmin(string userName, string password)
        {
            // Same salt-then-hash sequence as CreateUsers, applied to an administrator record.
            Administrator administrator = new Administrator();
            administrator.Name = userName;
            administrator.PasswordSalt = GenerateSalt();
            administrator.PasswordHash = EncodePassword(password, administrator.PasswordSalt);
            DataAccess.AddAdmin(administrator);
        }

        /// <summary>
        /// 修改管理员密码
        /// </summary>
        /// <param name="administrator"></param>
        /// <param name="password"></param>
        public static void ModiAdminPassword(Administrator administrator, string password)
        {
            // A fresh salt and hash replace the old pair, as in ModiPassword.
            administrator.PasswordSalt = GenerateSalt();
            administrator.PasswordHash = EncodePassword(password, administrator.PasswordSalt);
            DataAccess.ModiAdmin(administrator);
        }

        /// <summary>
        /// 修改管理员信息
        /// </summary>
        /// <param name="administrator"></param>
        public static void ModiAdmin(Administrator administrator)
        {
            DataAccess.ModiAdmin(administrator);
        }

        /// <summary>
        /// 删除管理员
        /// </summary>
        /// <param name="administrator"></param>
        public static void DelAdmin(Administrator administrator)
        {
            DataAccess.DelAdmin(administrator);
        }

        /// <summary>
        /// 管理员登录
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="rememberMe"></param>
        public static void LoginAdmin(string userName, string password, bool rememberMe)
        {
            // Follows the same check order and error counting as Login, but reads the Lock
            // property instead of Locked.
            Admin admin = DataAccess.GetAdminByName(userName);
            if (admin == null)
            {
                throw new Exception("管理员不存在！");
            }
            if (admin.Administrator.Lock == true)
            {
                throw new Exception("管理员被锁定，请联系超级管理员！");
            }
            int errorNum = admin.Administrator.ErrorNum ?? 0;
            if (errorNum >= 10)//错误次数大于10次
            {
                throw new Exception("管理员密码错误次数超限，请联系超级管理员");
            }
            string passwordHash = EncodePassword(password, admin.Administrator.PasswordSalt);

            if (passwordHash != admin.Administrator.PasswordHash)
            {
                errorNum = admin.Administrator.ErrorNum ?? 0;
                admin.Administrator.ErrorNum = errorNum + 1;
                ModiAdmin(admin.Administrator);
                throw new Exception("密码错误！");
            }
            admin.Administrator.LastTime = DateTime.Now;
            admin.Administrator.ErrorNum = 0;
            ModiAdmin(admin.Administrator);            
            // Issues the forms-authentication ticket, persistent when rememberMe is true, and
            // redirects to the return URL or the default page; no session value or custom cookie
            // is set here.
            FormsAuthentication.RedirectFromLoginPage(userName, rememberMe);            
        } 
    }
}
