// Stand-in: the EDM schema files (System.Data.Resources.*.xsd) that Mono's System.Data.Entity.dll
// lacks; they are served from the NuGet EntityFramework assembly, which embeds files of the same names.
using System;
using System.Reflection;
using System.Web;

namespace AutoWeb.Stubs
{
    /// <summary>Answers Mono's requests for the EDM schema resources that its System.Data.Entity.dll lacks.</summary>
    public static class EdmSchemaResources
    {
        private const string ResourcePrefix = "System.Data.Resources.";
        private static readonly object Gate = new object();
        private static bool registered;

        /// <summary>Hooks AppDomain.ResourceResolve once per AppDomain; later calls do nothing.</summary>
        public static void Register()
        {
            lock (Gate)
            {
                if (registered)
                {
                    return;
                }
                AppDomain.CurrentDomain.ResourceResolve += OnResourceResolve;
                registered = true;
            }
        }

        private static Assembly OnResourceResolve(object sender, ResolveEventArgs args)
        {
            if (args.Name == null || !args.Name.StartsWith(ResourcePrefix, StringComparison.Ordinal))
            {
                return null;
            }
            Assembly source = typeof(System.Data.Entity.DbContext).Assembly;
            return source.GetManifestResourceInfo(args.Name) != null ? source : null;
        }
    }

    /// <summary>Registers the EDM schema resources when the web application starts.</summary>
    public class EdmSchemaResourcesModule : IHttpModule
    {
        public void Init(HttpApplication context)
        {
            EdmSchemaResources.Register();
        }

        public void Dispose()
        {
        }
    }
}
