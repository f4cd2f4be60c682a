/*
 * Runs SQL against the Firebird database, opening a fresh connection for each call from the
 * program's server, path and file name and the local user settings. Command binds the values.
 * ExecuteNonQuery, ExecuteScalar and GetDataTable close their connection before returning.
 * ExecuteReader leaves its connection open until the caller closes the returned reader. The last
 * reader and the last scalar result also stay in the public fields.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

namespace FitnessManager
{
    /// <summary>
    /// One query against the database named by the local settings. Values that new code passes
    /// after the SQL are bound in order to @p0, @p1, ...
    /// </summary>
    public class mydb
    {
        /// <summary>
        /// Each ExecuteReader call replaces this reference. Its connection stays open until this
        /// reader is closed.
        /// </summary>
        public FbDataReader DataReader;
        public object Scalar;

        private static string ConnectionString()
        {
            FbConnectionStringBuilder cs = new FbConnectionStringBuilder();
            cs.DataSource = Program.ServerPath;
            // The path and the file name are joined with nothing in between, so DbPath must
            // already end with a separator.
            cs.Database = Program.DbPath + Program.DbName;
            cs.UserID = clsLocalParameters.DbUser;
            cs.Password = clsLocalParameters.DbPassword;
            cs.Charset = "UTF8";
            return cs.ToString();
        }

        private static FbCommand Command(FbConnection cn, string sql, object[] values)
        {
            FbCommand cmd = new FbCommand(sql, cn);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return cmd;
        }

        /// <summary>
        /// The connection closes with the reader.
        /// </summary>
        public FbDataReader ExecuteReader(string sql, params object[] values)
        {
            FbConnection cn = new FbConnection(ConnectionString());
            cn.Open();
            // CloseConnection ties the connection's lifetime to the reader.
            DataReader = Command(cn, sql, values).ExecuteReader(CommandBehavior.CloseConnection);
            return DataReader;
        }

        public int ExecuteNonQuery(string sql, params object[] values)
        {
            using (FbConnection cn = new FbConnection(ConnectionString()))
            {
                cn.Open();
                // Returns the provider's count of affected rows.
                return Command(cn, sql, values).ExecuteNonQuery();
            }
        }

        public object ExecuteScalar(string sql, params object[] values)
        {
            using (FbConnection cn = new FbConnection(ConnectionString()))
            {
                cn.Open();
                Scalar = Command(cn, sql, values).ExecuteScalar();
                return Scalar;
            }
        }

        public DataTable GetDataTable(string sql, params object[] values)
        {
            DataTable dt = new DataTable();
            using (FbConnection cn = new FbConnection(ConnectionString()))
            {
                cn.Open();
                // The table is filled inside the using block and stays readable after the
                // connection is disposed.
                new FbDataAdapter(Command(cn, sql, values)).Fill(dt);
            }
            return dt;
        }
    }
}
