// Stand-in for SQL Server: EF6's SQL Server provider writes the T-SQL, SQLite runs it.
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.SqlServer;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace Stubs;

public class SqliteConfiguration : DbConfiguration
{
    public SqliteConfiguration()
    {
        SetProviderFactory("Microsoft.Data.Sqlite", SqliteFactory.Instance);
        SetProviderServices("Microsoft.Data.Sqlite", new SqliteServices());
    }
}

public class SqliteServices : DbProviderServices
{
    static readonly DbProviderServices SqlServer = SqlProviderServices.Instance;

    /// <summary>
    /// The manifest token is fixed at "2012" here, whereas the SQL Server provider reads it from
    /// the connected server's version.
    /// </summary>
    protected override string GetDbProviderManifestToken(DbConnection connection) => "2012";

    protected override DbProviderManifest GetDbProviderManifest(string token) => SqlServer.GetProviderManifest(token);

    protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifest, DbCommandTree tree) =>
        new SqliteDefinition(SqlServer.CreateCommandDefinition(manifest, tree).CreateCommand());

    /// <summary>
    /// Existence is only whether the data source file is on disk, not a query to a server as with
    /// SQL Server.
    /// </summary>
    protected override bool DbDatabaseExists(DbConnection connection, int? timeout, StoreItemCollection items) =>
        File.Exists(new SqliteConnectionStringBuilder(connection.ConnectionString).DataSource);

    protected override void DbCreateDatabase(DbConnection connection, int? timeout, StoreItemCollection items)
    {
        connection.Open();
        new SqliteCommand(DbCreateDatabaseScript(null, items), (SqliteConnection)connection).ExecuteNonQuery();
        connection.Close();
    }

    protected override string DbCreateDatabaseScript(string token, StoreItemCollection items) =>
        string.Concat(items.GetItems<EntityContainer>().SelectMany(c => c.EntitySets).Select(set => $"CREATE TABLE [{set.Table}] ("
            + string.Concat(set.ElementType.Properties.Select(p => $"[{p.Name}] {Type(p)}, "))
            + $"PRIMARY KEY ({string.Join(", ", set.ElementType.KeyProperties.Select(p => $"[{p.Name}]"))}));\n"));

    // An INTEGER key is SQLite's rowid, which numbers new rows.
    static string Type(EdmProperty p) => p.StoreGeneratedPattern == StoreGeneratedPattern.Identity ? "INTEGER" : p.TypeName.Replace("(max)", "");
}

public class SqliteDefinition(DbCommand tSql) : DbCommandDefinition
{
    public override DbCommand CreateCommand()
    {
        string text = tSql.CommandText.Replace("[dbo].", "").Replace("DELETE [", "DELETE FROM [")
            .Replace("@@ROWCOUNT", "changes()").Replace("scope_identity()", "last_insert_rowid()");
        text = Regex.Replace(text, @"^INSERT (.*\n.*)", "INSERT INTO $1;");
        var command = new SqliteCommand(Regex.Replace(text, @"^SELECT TOP \((\d+)\)(.*)", "SELECT$2 LIMIT $1", RegexOptions.Singleline));
        // Only each parameter's name and value are copied; the type, size and direction set by the
        // SQL Server command are dropped.
        foreach (DbParameter p in tSql.Parameters)
        {
            command.Parameters.AddWithValue(p.ParameterName, p.Value);
        }
        return command;
    }
}
