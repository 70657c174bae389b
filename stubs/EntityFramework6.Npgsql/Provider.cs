// Stand-in for the EntityFramework6.Npgsql package (the Entity Framework 6 provider for PostgreSQL),
// which no registry here serves. It joins EF 6.4.4 to Npgsql: a DbConfiguration that registers the
// provider under the invariant name "Npgsql", the provider services, a manifest with the store types
// that the gestaopub model uses, and SQL generation (SqlGenerator.cs) for the command trees that the
// project's queries produce. Nothing else: no database creation, migrations or schema reading.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Xml;
using Npgsql;

namespace EntityFramework6.Npgsql
{
    /// <summary>Named by a host's App.config: &lt;entityFramework codeConfigurationType="..."/&gt;.</summary>
    public class NpgsqlConfiguration : DbConfiguration
    {
        public const string InvariantName = "Npgsql";

        public NpgsqlConfiguration()
        {
            SetProviderFactory(InvariantName, NpgsqlFactory.Instance);
            SetProviderServices(InvariantName, NpgsqlServices.Instance);
        }
    }

    public class NpgsqlServices : DbProviderServices
    {
        public static readonly NpgsqlServices Instance = new NpgsqlServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // The token here is always "15" and the connection is never read; the real
            // EntityFramework6.Npgsql provider takes the token from the connected server's
            // version.
            return "15";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            // Every token gives the same manifest in this stub, whereas the real provider builds
            // its manifest according to the server version in the token.
            return new NpgsqlManifest();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var parameters = new List<NpgsqlParameter>();
            string sql = new SqlGenerator(parameters).Generate(commandTree);
            foreach (var p in commandTree.Parameters)
            {
                parameters.Add(new NpgsqlParameter(p.Key, SqlGenerator.DbTypeOf(p.Value)));
            }
            return new NpgsqlCommandDefinition(sql, parameters);
        }
    }

    class NpgsqlCommandDefinition : DbCommandDefinition
    {
        readonly string sql;
        readonly List<NpgsqlParameter> parameters;

        public NpgsqlCommandDefinition(string sql, List<NpgsqlParameter> parameters)
        {
            this.sql = sql;
            this.parameters = parameters;
        }

        public override DbCommand CreateCommand()
        {
            var command = new NpgsqlCommand(sql);
            foreach (var p in parameters)
            {
                command.Parameters.Add(p.Clone());
            }
            return command;
        }
    }

    class NpgsqlManifest : DbXmlEnabledProviderManifest
    {
        const string Xml = @"<?xml version=""1.0"" encoding=""utf-8""?>
<ProviderManifest Namespace=""Npgsql"" xmlns=""http://schemas.microsoft.com/ado/2006/04/edm/providermanifest"">
  <Types>
    <Type Name=""int4"" PrimitiveTypeKind=""Int32"" />
    <Type Name=""bool"" PrimitiveTypeKind=""Boolean"" />
    <Type Name=""numeric"" PrimitiveTypeKind=""Decimal"">
      <FacetDescriptions>
        <Precision Minimum=""1"" Maximum=""38"" DefaultValue=""38"" Constant=""false"" />
        <Scale Minimum=""0"" Maximum=""38"" DefaultValue=""8"" Constant=""false"" />
      </FacetDescriptions>
    </Type>
    <Type Name=""varchar"" PrimitiveTypeKind=""String"">
      <FacetDescriptions>
        <MaxLength Minimum=""1"" Maximum=""10485760"" DefaultValue=""10485760"" Constant=""false"" />
        <Unicode DefaultValue=""true"" Constant=""true"" />
        <FixedLength DefaultValue=""false"" Constant=""true"" />
      </FacetDescriptions>
    </Type>
    <Type Name=""timestamp"" PrimitiveTypeKind=""DateTime"">
      <FacetDescriptions>
        <Precision Minimum=""0"" Maximum=""6"" DefaultValue=""6"" Constant=""false"" />
      </FacetDescriptions>
    </Type>
  </Types>
</ProviderManifest>";

        static readonly Dictionary<PrimitiveTypeKind, string> StoreNames = new Dictionary<PrimitiveTypeKind, string>
        {
            { PrimitiveTypeKind.Int32, "int4" }, { PrimitiveTypeKind.Boolean, "bool" }, { PrimitiveTypeKind.Decimal, "numeric" },
            { PrimitiveTypeKind.String, "varchar" }, { PrimitiveTypeKind.DateTime, "timestamp" },
        };

        public NpgsqlManifest() : base(XmlReader.Create(new StringReader(Xml)))
        {
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var kind = ((PrimitiveType)storeType.EdmType).PrimitiveTypeKind;
            return Usage(PrimitiveType.GetEdmPrimitiveType(kind), kind);
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            string name;
            if (!StoreNames.TryGetValue(kind, out name))
            {
                throw new NotSupportedException("No store type for " + kind);
            }
            return Usage(StoreTypeNameToStorePrimitiveType[name], kind);
        }

        static TypeUsage Usage(PrimitiveType type, PrimitiveTypeKind kind)
        {
            switch (kind)
            {
                case PrimitiveTypeKind.String:
                    return TypeUsage.CreateStringTypeUsage(type, true, false);
                case PrimitiveTypeKind.Decimal:
                    return TypeUsage.CreateDecimalTypeUsage(type);
                case PrimitiveTypeKind.DateTime:
                    return TypeUsage.CreateDateTimeTypeUsage(type, null);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(type);
            }
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            throw new NotSupportedException(informationType);
        }
    }
}
