// Stand-in: the provider manifest of the EF4 provider for PostgreSQL that no package serves. It names
// the store types and functions after SQL Server's (see PgProviderManifest.xml), as the site's model does.
using System;
using System.Data;
using System.Data.Common;
using System.Data.Metadata.Edm;
using System.Xml;

namespace AutoWeb.Stubs
{
    /// <summary>Store types int, nvarchar, bit, datetime, decimal and the function SqlServer.DATEDIFF.</summary>
    public sealed class PgProviderManifest : DbXmlEnabledProviderManifest
    {
        /// <summary>The one manifest token this provider reports; it accepts any token in an SSDL.</summary>
        public const string Token = "2008";

        public static readonly PgProviderManifest Instance = new PgProviderManifest();

        private PgProviderManifest()
            : base(OpenManifest())
        {
        }

        private static XmlReader OpenManifest()
        {
            EdmSchemaResources.Register();
            return XmlReader.Create(typeof(PgProviderManifest).Assembly.GetManifestResourceStream("AutoWeb.Stubs.PgProviderManifest.xml"));
        }

        /// <summary>Maps a store type (with its facets) to the EDM type the conceptual model sees.</summary>
        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            string name = storeType.EdmType.Name.ToLowerInvariant();
            PrimitiveType edmType = StoreTypeNameToEdmPrimitiveType[name];
            switch (name)
            {
                case "nvarchar":
                    Facet maxLength;
                    if (storeType.Facets.TryGetValue("MaxLength", false, out maxLength) && !maxLength.IsUnbounded && maxLength.Value != null)
                    {
                        return TypeUsage.CreateStringTypeUsage(edmType, true, false, (int)maxLength.Value);
                    }
                    return TypeUsage.CreateStringTypeUsage(edmType, true, false);
                case "decimal":
                    return TypeUsage.CreateDecimalTypeUsage(edmType, FacetByte(storeType, "Precision", 18), FacetByte(storeType, "Scale", 0));
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edmType);
            }
        }

        /// <summary>Maps an EDM type to the store type that holds it.</summary>
        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            PrimitiveType primitive = edmType.EdmType as PrimitiveType;
            if (primitive == null)
            {
                throw new ArgumentException("Only primitive types have a store type: " + edmType.EdmType.FullName);
            }
            switch (primitive.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Int32:
                    return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType["int"]);
                case PrimitiveTypeKind.Boolean:
                    return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType["bit"]);
                case PrimitiveTypeKind.DateTime:
                    return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType["datetime"]);
                case PrimitiveTypeKind.Decimal:
                    return TypeUsage.CreateDecimalTypeUsage(StoreTypeNameToStorePrimitiveType["decimal"],
                        FacetByte(edmType, "Precision", 18), FacetByte(edmType, "Scale", 0));
                case PrimitiveTypeKind.String:
                    PrimitiveType nvarchar = StoreTypeNameToStorePrimitiveType["nvarchar"];
                    Facet maxLength;
                    if (edmType.Facets.TryGetValue("MaxLength", false, out maxLength) && !maxLength.IsUnbounded && maxLength.Value != null)
                    {
                        return TypeUsage.CreateStringTypeUsage(nvarchar, true, false, (int)maxLength.Value);
                    }
                    return TypeUsage.CreateStringTypeUsage(nvarchar, true, false);
                default:
                    // Only Int32, Boolean, DateTime, Decimal and String have a store type. Any
                    // other kind, such as Int64 or Guid, throws here, whereas SQL Server's
                    // manifest maps those kinds to bigint and uniqueidentifier.
                    throw new NotSupportedException("No store type for " + primitive.PrimitiveTypeKind + ".");
            }
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // Every information type throws. SQL Server's provider returns its store schema
            // definition and mapping documents here, so EF features that ask for them fail with
            // this provider.
            throw new ProviderIncompatibleException("The PostgreSQL stand-in provider has no " + informationType + ".");
        }

        private static byte FacetByte(TypeUsage type, string facetName, byte fallback)
        {
            Facet facet;
            if (type.Facets.TryGetValue(facetName, false, out facet) && !facet.IsUnbounded && facet.Value != null)
            {
                return Convert.ToByte(facet.Value);
            }
            return fallback;
        }
    }
}
