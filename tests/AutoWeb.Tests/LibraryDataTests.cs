/*
 * Calls the library's membership, data access and Entity SQL paths directly against PostgreSQL,
 * without the web pages. The static constructor registers the schema resources before any member
 * of the class is used. That includes Context and NewName, which ChannelTests also calls. Each
 * test creates its records under names from NewName, so runs do not collide.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data.Objects;
using System.Linq;
using AutoWebClass;
using Xunit;

namespace AutoWeb.Tests
{
    /// <summary>The library's public calls against the PostgreSQL database.</summary>
    public class LibraryDataTests
    {
        static LibraryDataTests()
        {
            // A static constructor runs once, before the first instance or static member of the
            // class is used.
            AutoWeb.Stubs.EdmSchemaResources.Register();
        }

        public static AutoWebSiteEntities Context()
        {
            // Each call returns a new context, so reads made through it see what another context
            // saved, not its own cache.
            return new AutoWebSiteEntities(ConfigurationManager.ConnectionStrings["AutoWebSiteConnectionString"].ToString());
        }

        public static string NewName(string prefix)
        {
            // The "N" format gives 32 hex digits without hyphens, of which 10 are kept; "user"
            // becomes a 14-character name.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        [Fact]
        public void MemberIsCreatedFoundModifiedAndDeleted()
        {
            string name = NewName("user");
            Membership.CreateUsers(name, "secret1");

            // GetUserByName returns an object wrapping the Users row, and null when no user has
            // that name, as the end of this test expects.
            Users users = DataAccess.GetUserByName(name).Users;
            Assert.True(Membership.CheckUserPassword(users, "secret1"));
            Assert.False(Membership.CheckUserPassword(users, "secret2"));
            Assert.NotNull(users.AddTime);

            // Only Id, Tel and Locked are set, and the test then checks that Name is kept rather
            // than cleared.
            DataAccess.ModiUser(new Users { Id = users.Id, Tel = "12345", Locked = true });
            Users changed = DataAccess.GetUserById(users.Id).Users;
            Assert.Equal("12345", changed.Tel);
            Assert.True(changed.Locked);
            Assert.Equal(name, changed.Name);

            DataAccess.DelUser(new Users { Id = users.Id });
            Assert.Null(DataAccess.GetUserByName(name));
        }

        [Fact]
        public void AdministratorsAndMembersShareOneNamespace()
        {
            string adminName = NewName("admin"), userName = NewName("user");
            Assert.False(DataAccess.SameName(adminName));
            Membership.CreateAdmin(adminName, "pw");
            Membership.CreateUsers(userName, "pw");

            Assert.True(DataAccess.SameName(adminName));
            Assert.True(DataAccess.SameName(userName));
            // SameName also answers true for an empty or null name.
            Assert.True(DataAccess.SameName(""));
            Assert.True(DataAccess.SameName(null));
        }

        [Fact]
        public void AdministratorPasswordIsChanged()
        {
            string name = NewName("admin");
            Membership.CreateAdmin(name, "old");
            Administrator administrator = DataAccess.GetAdminByName(name).Administrator;
            string oldHash = administrator.PasswordHash;

            Membership.ModiAdminPassword(administrator, "new");

            Administrator changed = DataAccess.GetAdminByName(name).Administrator;
            Assert.NotEqual(oldHash, changed.PasswordHash);
            // ModiAdminPassword writes the new hash into the object passed in as well as into the
            // database.
            Assert.Equal(administrator.PasswordHash, changed.PasswordHash);
            Assert.Null(DataAccess.GetAdminByName(NewName("nobody")));
        }

        /// <summary>Makes an administrator holding one role with the given rules (TableEnum 0, RecordId 5).</summary>
        private static int AdministratorWithRules(params RoleRule[] rules)
        {
            string name = NewName("admin");
            Membership.CreateAdmin(name, "pw");
            // One context adds the role, its rules and the link, so each SaveChanges gives the
            // role its Id before anything refers to it.
            AutoWebSiteEntities dc = Context();
            Role role = new Role { Title = NewName("role") };
            dc.AddToRole(role);
            dc.SaveChanges();
            foreach (RoleRule rule in rules)
            {
                rule.RoleId = role.Id;
                dc.AddToRoleRule(rule);
                // Rules are saved one at a time, in argument order.
                dc.SaveChanges();
            }
            int adminId = DataAccess.GetAdminByName(name).Administrator.Id;
            dc.Relation_Role_Administrator.AddObject(new Relation_Role_Administrator { RoleId = role.Id, AdministratorId = adminId });
            dc.SaveChanges();
            return adminId;
        }

        [Fact]
        public void RoleCheckFollowsTheRulesOfTheAdministratorsRoles()
        {
            int adminId = AdministratorWithRules(
                new RoleRule { TableEnum = 0, RecordId = 5, SelectTo = true, InsertTo = true, UpdateTo = false, DeleteTo = false },
                new RoleRule { TableEnum = 0, RecordId = 5, DeleteTo = true },
                new RoleRule { TableEnum = 3, RecordId = 7, SelectTo = true });

            // The first rule's rights decide these two checks: op 1 is allowed and op 2 is
            // refused.
            Assert.True(DataAccess.RoleCheck(0, 5, 1, adminId, true));
            Assert.False(DataAccess.RoleCheck(0, 5, 2, adminId, true));
            // Only the first rule of a role for the table and record counts: the second one's
            // delete right is never reached.
            Assert.False(DataAccess.RoleCheck(0, 5, 3, adminId, true));
            // No rule covers record 6, so op 0 is refused.
            Assert.False(DataAccess.RoleCheck(0, 6, 0, adminId, true));
            Assert.False(DataAccess.RoleCheck(0, 5, 1, -1, true));
            // Id -1 is refused whichever way the last argument is set.
            Assert.False(DataAccess.RoleCheck(0, 5, 1, -1, false));

            // The account named "admin" must already exist. It gets this right with no rules from
            // this test.
            int masterId = DataAccess.GetAdminByName("admin").Administrator.Id;
            Assert.True(DataAccess.RoleCheck(6, 0, 3, masterId, true));

            ArrayList ids = DataAccess.RoleTableRrcordIds(0, adminId, true);
            // One RecordId is returned per matching rule, duplicates included; the rule for table
            // 3 is left out.
            Assert.Equal(new object[] { 5, 5 }, ids.ToArray());
            Assert.Empty(DataAccess.RoleTableRrcordIds(0, masterId, true));
        }

        [Fact]
        public void EntitySqlWithLikeAndDateDiffReturnsTheMatchingRows()
        {
            string name = NewName("esql");
            AutoWebSiteEntities dc = Context();
            dc.AddToUsers(new Users { Name = name + "a", LastTime = DateTime.Today.AddDays(-10) });
            dc.AddToUsers(new Users { Name = name + "b", LastTime = DateTime.Today.AddDays(-2) });
            dc.AddToUsers(new Users { Name = name + "c", LastTime = DateTime.Today });
            dc.SaveChanges();

            // Only the "b" user qualifies. A DATEDIFF from the start of at least 0 means on or
            // after today-5, and a DATEDIFF from the end of at most 0 means on or before today-1.
            // That keeps -2 and drops -10 and today. The start date is passed as a string and the
            // end date as a DateTime.
            ObjectQuery<Users> query = Context().CreateQuery<Users>(
                "select VALUE a from AutoWebSiteEntities.Users as a where a.Name like @name and SqlServer.DATEDIFF('DAY', @startDate, a.LastTime) >=0 and SqlServer.DATEDIFF('DAY', @endDate, a.LastTime) <=0 order by a.Id desc",
                new ObjectParameter("name", "%" + name + "%"),
                new ObjectParameter("startDate", DateTime.Today.AddDays(-5).ToString("yyyy-MM-dd")),
                new ObjectParameter("endDate", DateTime.Today.AddDays(-1)));

            Assert.Equal(new[] { name + "b" }, query.Select(u => u.Name).ToArray());
        }

        [Fact]
        public void NavigationLoadsLazilyInsideAnOpenEnumeration()
        {
            AutoWebSiteEntities dc = Context();
            Channel channel = new Channel { Title = NewName("channel") };
            channel.Information.Add(new Information { Title = "first" });
            channel.Information.Add(new Information { Title = "second" });
            dc.AddToChannel(channel);
            dc.SaveChanges();

            int count = 0;
            // A fresh context holds no cached children, so reading c.Information inside the open
            // enumeration has to load them. The total of 2 shows both saved rows arrived.
            foreach (Channel c in Context().Channel.Where(c => c.Id == channel.Id))
            {
                foreach (Information i in c.Information) Assert.Equal(c.Id, i.Channel.Id);
                count += c.Information.Count;
            }
            Assert.Equal(2, count);
        }
    }
}
