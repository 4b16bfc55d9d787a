// Stands in for EntityFramework6.Npgsql, which NuGet does not serve: the provider manifest, read from
// NpgsqlProviderManifest.xml, that maps the EDM types of the models to PostgreSQL store types and back.
using System;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.Xml;

namespace Npgsql
{
    internal class NpgsqlProviderManifest : DbXmlEnabledProviderManifest
    {
        public NpgsqlProviderManifest()
            : base(XmlReader.Create(typeof(NpgsqlProviderManifest).Assembly.GetManifestResourceStream("NpgsqlProviderManifest.xml")))
        {
        }

        // The PostgreSQL type of an EDM primitive type, as written in SQL; Byte has no type of its own and is kept in smallint.
        public static string SqlType(PrimitiveTypeKind kind)
        {
            return kind == PrimitiveTypeKind.Byte ? "smallint" : StoreTypeName(kind);
        }

        private static string StoreTypeName(PrimitiveTypeKind kind)
        {
            switch (kind)
            {
                case PrimitiveTypeKind.String: return "text";
                case PrimitiveTypeKind.Int32: return "integer";
                case PrimitiveTypeKind.Int64: return "bigint";
                case PrimitiveTypeKind.Int16: return "smallint";
                case PrimitiveTypeKind.Byte: return "byte";
                case PrimitiveTypeKind.Boolean: return "boolean";
                case PrimitiveTypeKind.Double: return "double precision";
                case PrimitiveTypeKind.Decimal: return "numeric";
                case PrimitiveTypeKind.DateTime: return "timestamp";
                default: throw new NotSupportedException("No PostgreSQL type for " + kind);
            }
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var edmType = PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind);
            switch (edmType.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.String:
                    return TypeUsage.CreateStringTypeUsage(edmType, true, false);
                case PrimitiveTypeKind.Decimal:
                    return TypeUsage.CreateDecimalTypeUsage(edmType);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edmType);
            }
        }

        /// <summary>
        /// Only the nine kinds in StoreTypeName map here; others, such as Guid and Binary, throw
        /// NotSupportedException, whereas the real Npgsql provider maps them to uuid and bytea.
        /// </summary>
        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            var storeType = StoreTypeNameToStorePrimitiveType[StoreTypeName(kind)];
            switch (kind)
            {
                case PrimitiveTypeKind.String:
                    return TypeUsage.CreateStringTypeUsage(storeType, true, false);
                case PrimitiveTypeKind.Decimal:
                    return TypeUsage.CreateDecimalTypeUsage(storeType);
                case PrimitiveTypeKind.DateTime:
                    return TypeUsage.CreateDateTimeTypeUsage(storeType, null);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(storeType);
            }
        }

        /// <summary>
        /// Every information type throws here, whereas the real Npgsql manifest returns readers for
        /// the store schema definition and the store schema mapping.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType)
        {
            throw new NotSupportedException(informationType);
        }
    }
}
