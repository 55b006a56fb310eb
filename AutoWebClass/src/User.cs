/*
 * Adapts a Users record to the .NET principal and identity interfaces, so one object is both:
 * Identity returns itself, it always reports itself as authenticated, and no role matches.
 */
using System.Security.Principal;

 

namespace AutoWebClass
{
    public class User:IPrincipal, IIdentity
    {
        private Users users;
        public string AuthenticationType
        {
            get { return "Froms"; }
        }
        public bool IsAuthenticated
        {
            get { return true; }
        }
        /// <summary>
        /// Explicit implementation, reachable only via IIdentity; throws if Users is null.
        /// </summary>
        string System.Security.Principal.IIdentity.Name
        {
            get { return this.Users .Name; }
        }
        public IIdentity Identity
        {
            get { return this; }
        }
        public bool IsInRole(string role)
        {
            return false;
        }
        public Users Users
        {
            get { return users; }
            set { users = value; }
        }
        public User(Users users)
        {
            this.Users = users;
        }
    }
}
