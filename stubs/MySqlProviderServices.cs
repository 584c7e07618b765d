// Stand-in: a small Entity Framework 6 provider for MariaDB, as no such provider is served.
// It turns the site's queries (an entity set, sorted, projected) into SQL and runs them through MySql.Data.
using System;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Xml;
using MySql.Data.MySqlClient;

namespace Assignment1.Stubs
{
    public class MySqlProviderServices : DbProviderServices
    {
        public static readonly MySqlProviderServices Instance = new MySqlProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "MariaDB";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new MySqlProviderManifest();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            // Only a query that projects a sorted scan of one entity set is handled here, and any
            // other command tree fails these casts with InvalidCastException, whereas a real EF6
            // provider generates SQL for filters, joins and updates too.
            var project = (DbProjectExpression)((DbQueryCommandTree)commandTree).Query;
            var sort = (DbSortExpression)project.Input.Expression;
            var table = ((DbScanExpression)sort.Input.Expression).Target;
            var columns = ((DbNewInstanceExpression)project.Projection).Arguments.Select(Column);
            var order = sort.SortOrder.Select(clause => Column(clause.Expression) + (clause.Ascending ? "" : " DESC"));
            return CreateCommandDefinition(new MySqlCommand("SELECT " + string.Join(", ", columns) + " FROM `" +
                (table.Table ?? table.Name) + "` ORDER BY " + string.Join(", ", order)));
        }

        private static string Column(DbExpression expression)
        {
            return "`" + ((DbPropertyExpression)expression).Property.Name + "`";
        }

        private class MySqlProviderManifest : DbXmlEnabledProviderManifest
        {
            public MySqlProviderManifest() : base(XmlReader.Create(new StringReader(
                "<ProviderManifest Namespace=\"MySql\" xmlns=\"http://schemas.microsoft.com/ado/2006/04/edm/providermanifest\"><Types>" +
                "<Type Name=\"smallint\" PrimitiveTypeKind=\"Int16\" /><Type Name=\"double\" PrimitiveTypeKind=\"Double\" />" +
                "</Types></ProviderManifest>")))
            {
            }

            public override TypeUsage GetEdmType(TypeUsage storeType)
            {
                var kind = ((PrimitiveType)storeType.EdmType).PrimitiveTypeKind;
                return TypeUsage.CreateDefaultTypeUsage(PrimitiveType.GetEdmPrimitiveType(kind));
            }

            public override TypeUsage GetStoreType(TypeUsage edmType)
            {
                // This stub throws here, where a real provider returns the matching store type for
                // an EDM type.
                throw new NotSupportedException();
            }

            protected override XmlReader GetDbInformation(string informationType)
            {
                throw new NotSupportedException();
            }
        }
    }
}
