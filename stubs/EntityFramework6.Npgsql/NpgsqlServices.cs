// Stands in for EntityFramework6.Npgsql, which NuGet does not serve: the EF6 provider services for the
// invariant name "Npgsql", named as that package names them, that hand the real work to Npgsql and PostgreSQL.
using System;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Infrastructure.DependencyResolution;

namespace Npgsql
{
    public class NpgsqlServices : DbProviderServices
    {
        public static NpgsqlServices Instance { get; } = new NpgsqlServices();

        private readonly Lazy<NpgsqlProviderManifest> _manifest = new Lazy<NpgsqlProviderManifest>(() => new NpgsqlProviderManifest());

        public NpgsqlServices()
        {
            // Npgsql's factory and its invariant name, so that App.config alone joins EF to Npgsql.
            AddDependencyResolver(new SingletonDependencyResolver<DbProviderFactory>(NpgsqlFactory.Instance, "Npgsql"));
            AddDependencyResolver(new SingletonDependencyResolver<IProviderInvariantName>(new InvariantName(), NpgsqlFactory.Instance));
        }

        // One manifest serves every server version that db/schema.sql runs on.
        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "15";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return _manifest.Value;
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new NpgsqlCommand();
            command.CommandText = new NpgsqlSqlGenerator(command).Generate(commandTree);
            foreach (var parameter in commandTree.Parameters)
            {
                command.Parameters.Add(CreateParameter(parameter.Key, parameter.Value, null));
            }
            return CreateCommandDefinition(command);
        }

        internal static NpgsqlParameter CreateParameter(string name, TypeUsage type, object value)
        {
            var kind = ((PrimitiveType)type.EdmType).PrimitiveTypeKind;
            return new NpgsqlParameter { ParameterName = name, DbType = DbTypeOf(kind), Value = StoreValue(value) };
        }

        // EF sets the values of query parameters through this.
        protected override void SetDbParameterValue(DbParameter parameter, TypeUsage parameterType, object value)
        {
            parameter.Value = StoreValue(value);
        }

        // DateTime values go as timestamp without time zone whatever their Kind, as SQL Server's datetime takes them.
        private static object StoreValue(object value)
        {
            return value is DateTime date ? DateTime.SpecifyKind(date, DateTimeKind.Unspecified) : value ?? DBNull.Value;
        }

        private static DbType DbTypeOf(PrimitiveTypeKind kind)
        {
            switch (kind)
            {
                case PrimitiveTypeKind.String: return DbType.String;
                case PrimitiveTypeKind.Int32: return DbType.Int32;
                case PrimitiveTypeKind.Int64: return DbType.Int64;
                case PrimitiveTypeKind.Int16: return DbType.Int16;
                case PrimitiveTypeKind.Byte: return DbType.Byte;
                case PrimitiveTypeKind.Boolean: return DbType.Boolean;
                case PrimitiveTypeKind.Double: return DbType.Double;
                case PrimitiveTypeKind.Decimal: return DbType.Decimal;
                case PrimitiveTypeKind.DateTime: return DbType.DateTime2;
                default: throw new NotSupportedException("No parameter type for " + kind);
            }
        }

        private class InvariantName : IProviderInvariantName
        {
            public string Name
            {
                get { return "Npgsql"; }
            }
        }
    }
}
