/*
 * Replaces the authenticated request's principal with a site account loaded by user name. Later
 * code then sees an Admin or User object in place of the framework's default principal. Only the
 * post-authenticate handler has a body; the other application and session events are empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using AutoWebClass;
using System.Security.Principal;
using System.Threading;

namespace AutoWeb
{
    public class Global : System.Web.HttpApplication
    {

        protected void Application_Start(object sender, EventArgs e)
        {

        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {

        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }

        protected void Application_PostAuthenticateRequest(Object sender, EventArgs e)
        {
            HttpApplication app = (HttpApplication)sender;
            
            // An empty name means there is no authenticated identity, so the default principal
            // stays in place.
            if (app.Context.User.Identity.Name != "")
            {
                // Any exception from the admin lookup or the assignments sends the same name to
                // the user lookup instead.
                try
                {
                    Admin admin = DataAccess.GetAdminByName(app.Context.User.Identity.Name);
                    app.Context.User = admin as IPrincipal;
                    // Setting the thread principal as well keeps code that reads
                    // Thread.CurrentPrincipal in step with HttpContext.User.
                    Thread.CurrentPrincipal = admin as IPrincipal;
                }
                catch 
                {
                    User user = DataAccess.GetUserByName(app.Context.User.Identity.Name);
                    app.Context.User = user as IPrincipal;
                    Thread.CurrentPrincipal = user as IPrincipal;
                }
            }
        }
    }
}
