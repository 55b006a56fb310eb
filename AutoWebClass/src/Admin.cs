/*
 * Adapts an Administrator record to the .NET principal and identity interfaces, so one object
 * serves as both: Identity returns the instance itself, it always reports itself as authenticated,
 * and IsInRole matches no role.
 */
using System.Web;
using System.Security.Principal;

namespace AutoWebClass
{
    public class Admin : IPrincipal, IIdentity
    {
        private Administrator administrator;
        public string AuthenticationType
        {
            get { return "Froms"; }
        }
        public bool IsAuthenticated
        {
            get { return true; }
        }
        /// <summary>
        /// Implemented explicitly, so Name is reachable only through IIdentity; it throws if
        /// Administrator is null.
        /// </summary>
        string System.Security.Principal.IIdentity.Name
        {
            get { return this.Administrator.Name; }
        }
        public IIdentity Identity
        {
            get { return this; }
        }
        public bool IsInRole(string role)
        {
            return false;
        }
        public Administrator Administrator
        {
            get { return administrator; }
            set { administrator = value; }
        }
        public Admin(Administrator administrator)
        {
            this.Administrator = administrator;
        }
    }
}
