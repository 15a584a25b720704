/*
 * Runs SQL text against one SQL Server database, using the login checked at construction.
 * RunReturnQuery and RunQuery each call StartConnection first, which builds a connection string
 * from the stored fields, opens it into the shared _sqlCon field and saves server, database and
 * user to application settings. Each then closes that connection through Disconnect in a finally
 * block. RunQuery wraps its command in a transaction, while RunReturnQuery returns the first
 * column of each row as text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace AtualizaProdutos.ConnectionPool
{
    /// <summary>
    /// Wraps one SQL Server login; every query method opens a fresh connection and closes it before
    /// returning or throwing.
    /// </summary>
    public class SqlServer
    {
        /// <summary>
        /// StartConnection replaces this on every call, and Disconnect closes whichever one was
        /// opened last.
        /// </summary>
        private SqlConnection _sqlCon;
        private SqlCommand _query;
        private SqlTransaction _sqlTransaction;
        private string _server, _database, _password, _user;

        /// <summary>
        /// The fields are assigned before the checks run, and the first null or empty argument
        /// (server, database, user, then password) throws.
        /// </summary>
        public SqlServer(string server, string database, string user, string password)
        {
            _server = server;
            _database = database;
            _password = password;
            _user = user;

            _query = new SqlCommand();

            try
            {
                if (string.IsNullOrEmpty(server))
                    throw new Exception("Preencha a informação do servidor!");

                if (string.IsNullOrEmpty(database))
                    throw new Exception("Preencha o nome do banco de dados!");

                if (string.IsNullOrEmpty(user))
                    throw new Exception("Preencha o usuário do banco de dados!");

                if (string.IsNullOrEmpty(password))
                    throw new Exception("Preencha a senha do banco de dados!");
            }
            catch (Exception ex)
            {
                // Only the message and Source carry over; the caught exception is not kept as an
                // inner exception.
                throw new Exception(ex.Message) { Source = ex.Source };
            }
        }

        public void StartConnection()
        {
            _sqlCon = new SqlConnection();

            try
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();

                builder.DataSource = _server;

                builder.InitialCatalog = _database;
                builder.UserID = _user;
                builder.Password = _password;
                builder.PersistSecurityInfo = true;

                _sqlCon.ConnectionString = builder.ToString();
                _sqlCon.Open();

                // These settings are written only after Open succeeds, and the password is not
                // among them.
                Properties.Settings.Default.User = _user;
                Properties.Settings.Default.Database = _database;
                Properties.Settings.Default.Server = _server;
                Properties.Settings.Default.Save();
            }
            catch (Exception ex)
            {
                // A failure in Open or in saving the settings surfaces here with this prefix.
                throw new Exception("Erro ao conectar com Service (Sql Server) - " + ex.Message);
            }
        }

        public void Disconnect()
        {
            _sqlCon.Close();
        }

        public List<string> RunReturnQuery(string command)
        {
            StartConnection();

            DataTable tabela = new DataTable();
            List<string> lista = new List<string>();

            _query = new SqlCommand();
            _query.Connection = _sqlCon;
            _query.CommandText = command;
            try
            {
                // Load buffers the whole result before the connection is closed.
                tabela.Load(_query.ExecuteReader());

                foreach (DataRow dr in tabela.Rows)
                {
                    // Only column 0 is kept, so rows (5,'a') and (7,'b') yield ["5","7"]; a DBNull
                    // value becomes an empty string.
                    lista.Add(dr[0].ToString());
                }
            }
            finally
            {
                Disconnect();
            }

            return lista;
        }

        public void RunQuery(string command)
        {
            StartConnection();

            _query = _sqlCon.CreateCommand();

            // The command runs inside this transaction, so a failing statement is rolled back
            // rather than committed.
            _sqlTransaction = _sqlCon.BeginTransaction();

            _query.Connection = _sqlCon;
            _query.Transaction = _sqlTransaction;

            // CommandTimeout is measured in seconds, so 3000 allows fifty minutes.
            _query.CommandTimeout = 3000;

            try
            {
                _query.CommandText = command;
                _query.ExecuteNonQuery();
                _sqlTransaction.Commit();
            }
            catch (Exception ex)
            {
                try
                {
                    _sqlTransaction?.Rollback();
                }
                catch (Exception ex2)
                {
                    // If the rollback itself fails, this error replaces the original one.
                    throw new Exception("Ocorreu um erro ao efetuar o Rollback: " + ex2.Message);
                }

                throw new Exception("Houve um erro ao gravar os dados: " + ex.Message);
            }
            finally
            {
                Disconnect();
            }

            // This is reached only after a successful commit; on error the exception leaves the
            // method first.
            _query = null;
        }
    }
}
