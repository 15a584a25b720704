/*
 * Turns a list of Produto records into batched SQL Server UPDATE scripts for the Produtos table
 * and runs them through SqlServer. Insert and InsertWithEmpty follow the same path. Each product
 * becomes one UPDATE built from the fields enabled in the ImportData flags, plus, when that UPDATE
 * has any field, one LocalizaProdutos event-log UPDATE per company returned by GetEmpresas. The
 * statements pile up in two strings and are sent in a batch whenever the statement counter reaches
 * 900, with one last batch for the rest. Progress and interface locking go through the shared Home
 * form. GetCSOSNs and GetCSTs return the zero-padded code lists that Excel.BuildObject checks rows
 * against.
 */
using AtualizaProdutos.ConnectionPool;
using AtualizaProdutos.Models;
using AtualizaProdutos.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AtualizaProdutos.Functions
{
    public class Database
    {
        readonly string _server;
        readonly string _database;
        readonly string _user;
        readonly string _password;
        private ImportData _data;
        /// <summary>
        /// Static, so it is looked up once from the open forms when the class is first used. A Home
        /// form must already be open by then, because every UI update below goes through it.
        /// </summary>
        private static Home _menu = Application.OpenForms.OfType<Home>().FirstOrDefault();

        public Database(string server, string database, string user, string password, ImportData data)
        {
            _server = server;
            _database = database;
            _user = user;
            _password = password;
            _data = data;
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its '...' literal. For example,
        /// O'Brien becomes O''Brien. Throws on null, so callers must pass non-null strings.
        /// </summary>
        private static string Escape(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Builds one UPDATE per product, holding only the selected fields that have a non-blank
        /// value, then runs the statements in batches. When WriteEmpty is set, the whole job is
        /// handed to InsertWithEmpty.
        /// </summary>
        public void Insert(List<Produto> produtos)
        {
            // The status text and interface lock are applied only when this runs off the UI
            // thread, and they are posted with BeginInvoke so the worker does not wait.
            if (_menu.InvokeRequired)
            {
                _menu.BeginInvoke(new MethodInvoker(() =>
                {
                    _menu.lblStartImport.Text = "Gravando dados no banco!";
                    _menu.BlockUnlockInterface(false);
                }));
            }

            // The company list is read once, before the WriteEmpty branch, and used for every
            // product's event-log statements.
            var codEmpresas = GetEmpresas();

            var queryEvento = "";
            var queryUpdate = "";
            var count = 0;

            if (_data.WriteEmpty)
            {
                InsertWithEmpty(produtos);
                return;
            }


            try
            {
                foreach (var model in produtos)
                {
                    // Must run before the CSOSN fields are appended: it turns the four-digit
                    // padded form from the spreadsheet back into three digits.
                    TrimCsosn(model);
                    // Each field appended below ends with a comma. The last comma is removed
                    // before the WHERE clause is added.
                    queryUpdate = queryUpdate + "Update Produtos Set";
                    if (_data.NcmImport)
                    {
                        if (!string.IsNullOrEmpty(model.Ncm))
                        {
                            queryUpdate = queryUpdate + " Ncm = '" + Escape(model.Ncm.Trim()) + "',";
                        }
                    }
                    if (_data.CestImport)
                    {
                        if (!string.IsNullOrEmpty(model.Cest))
                        {
                            queryUpdate = queryUpdate + " Cest = '" + Escape(model.Cest.Trim()) + "',";
                        }
                    }
                    if (_data.SituacaoTributariaImport)
                    {
                        if (!string.IsNullOrEmpty(model.SituacaoTributaria))
                        {
                            // Only these six codes are written. Any other non-blank value is
                            // skipped for this product without an error, and the other fields are
                            // still updated.
                            if (model.SituacaoTributaria.Trim().Equals("I") || model.SituacaoTributaria.Trim().Equals("F") || model.SituacaoTributaria.Trim().Equals("D") || model.SituacaoTributaria.Trim().Equals("T") || model.SituacaoTributaria.Trim().Equals("S") || model.SituacaoTributaria.Trim().Equals("N"))
                            {
                                queryUpdate = queryUpdate + " SituaçãoTributária = '" + Escape(model.SituacaoTributaria.Trim()) + "',";
                            }
                        }
                    }
                    if (_data.CstContribuinteImport)
                    {
                        if (!string.IsNullOrEmpty(model.CstContribuinte))
                        {
                            queryUpdate = queryUpdate + " CodSituaçãoTributária = '" + Escape(model.CstContribuinte.Trim()) + "',";
                        }
                    }
                    if (_data.CsosnContribuinteImport)
                    {
                        if (!string.IsNullOrEmpty(model.CsosnContribuinte))
                        {
                            queryUpdate = queryUpdate + " CSOSN = '" + Escape(model.CsosnContribuinte.Trim()) + "',";
                        }
                    }
                    if (_data.CstNaoContribuinteImport)
                    {
                        if (!string.IsNullOrEmpty(model.CstNaoContribuinte))
                        {
                            queryUpdate = queryUpdate + " CSTNContr = '" + Escape(model.CstNaoContribuinte.Trim()) + "',";
                        }
                    }
                    if (_data.CsosnNaoContribuinteImport)
                    {
                        if (!string.IsNullOrEmpty(model.CsosnNaoContribuinte))
                        {
                            // No trailing comma here, because this is always the last field that
                            // can be appended.
                            queryUpdate = queryUpdate + " CSOSNNContr = '" + Escape(model.CsosnNaoContribuinte.Trim()) + "'";
                        }
                    }
                    // Removes the comma left by the last field that was added. For example, "Set
                    // Ncm = 'x'," becomes "Set Ncm = 'x'".
                    if (queryUpdate.EndsWith(","))
                    {
                        queryUpdate = queryUpdate.Substring(0, queryUpdate.Length - 1);
                    }

                    var codProduto = "'" + Escape(model.CodProduto) + "'";

                    queryUpdate = queryUpdate + " Where CodProduto = " + codProduto + ";\n";

                    // If no field was added, the statement is exactly "Update Produtos Set Where
                    // CodProduto = '...';". That text is removed from the accumulated script (a
                    // newline is left behind), and no event-log rows are queued for the product.
                    if (queryUpdate.Contains("Update Produtos Set Where CodProduto = " + codProduto + ";"))
                    {
                        queryUpdate = queryUpdate.Replace("Update Produtos Set Where CodProduto = " + codProduto + ";", "");
                    }
                    else
                    {
                        // Queues one event-log UPDATE per company. Each one also adds to the batch
                        // counter, so a product with three companies counts 4 in total.
                        foreach (var codigo in codEmpresas)
                        {
                            Application.DoEvents();
                            // Adds a CR/LF line holding the current date (CONVERT style 103,
                            // dd/mm/yyyy) to the product's EventosProduto text for one company.
                            // The company code is inserted as-is, without quotes.
                            queryEvento = queryEvento + $"Update LocalizaProdutos \r\n                                            Set EventosProduto = Cast(EventosProduto as Varchar(Max)) + Char(13) + Char(10) + 'AtualizaProdutos- ' + Convert(Varchar(Max), GetDate(), 103) + '- Altera Cadastro- Alterado dados Fiscais'\r\n                                        Where\r\n                                             CodProduto = " + codProduto + $"\r\n                                            and CodEmpresa = {codigo};";
                            count++;
                        }
                    }
                    // Counts the product's own UPDATE, even when it was removed as empty.
                    count++;


                    // With 3 companies, each updated product adds 4. The counter reaches 900 on
                    // the 225th product, and the script is sent and reset.
                    if (count >= 900)
                    {
                        try
                        {
                            // A new SqlServer object is created for each batch. Both scripts are
                            // joined so the product UPDATEs run before their event-log rows.
                            var connectionPool = new SqlServer(_server, _database, _user, _password);
                            connectionPool.RunQuery(queryUpdate + queryEvento);
                            count = 0;
                            queryUpdate = "";
                            queryEvento = "";
                        }
                        catch (Exception e)
                        {
                            // Only the message is passed on. The original exception type and stack
                            // trace are not kept.
                            throw new Exception(e.Message);
                        }
                    }

                    // Advances the progress bar once per product. This is marshalled to the UI
                    // thread when needed and set directly otherwise.
                    if (_menu.InvokeRequired)
                    {
                        _menu.BeginInvoke(new MethodInvoker(() =>
                        {
                            _menu.progress.Value += 1;
                        }));
                    }
                    else
                    {
                        _menu.progress.Value += 1;
                    }
                }

                // Sends whatever is left below the 900 threshold. If nothing is left, no call is
                // made.
                if (count > 0)
                {
                    try
                    {
                        var connectionPool = new SqlServer(_server, _database, _user, _password);
                        connectionPool.RunQuery(queryUpdate + queryEvento);
                        count = 0;
                    }
                    catch (Exception e)
                    {
                        throw new Exception(e.Message);
                    }
                }

                // The interface is unlocked only in the off-UI-thread case, which matches how it
                // was locked at the start.
                if (_menu.InvokeRequired)
                {
                    _menu.BeginInvoke(new MethodInvoker(() =>
                    {
                        _menu.BlockUnlockInterface(true);
                    }));
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// A leading '0' means the value is in the four-character padded form, and the next three
        /// characters are kept. For example, "0102" becomes "102". A value starting with '0' must
        /// be at least four characters long, or Substring throws.
        /// </summary>
        private static void TrimCsosn(Produto model)
        {
            if (!string.IsNullOrEmpty(model.CsosnContribuinte) && model.CsosnContribuinte[0] == '0')
            {
                model.CsosnContribuinte = model.CsosnContribuinte.Substring(1, 3);
            }
            if (!string.IsNullOrEmpty(model.CsosnNaoContribuinte) && model.CsosnNaoContribuinte[0] == '0')
            {
                model.CsosnNaoContribuinte = model.CsosnNaoContribuinte.Substring(1, 3);
            }
        }

        /// <summary>
        /// Returns every CodEmpresa as a string. Each one gets its own event-log UPDATE per changed
        /// product.
        /// </summary>
        public List<string> GetEmpresas()
        {
            var connectionPool = new SqlServer(_server, _database, _user, _password);
            var query = "Select CodEmpresa from Empresas";

            return connectionPool.RunReturnQuery(query);
        }

        /// <summary>
        /// Left-pads each trimmed Codigo with zeros to four characters (for example, "102" becomes
        /// "0102"), matching the padding Excel.BuildObject applies to CSOSN cells.
        /// </summary>
        public List<string> GetCSOSNs()
        {
            var connectionPool = new SqlServer(_server, _database, _user, _password);
            var queryGetCsosn = @"Select 
	                                 Case 
	                                   When Len(Rtrim(Ltrim(Codigo))) < 4
	                                   Then Replicate('0', 4 - Len((Rtrim(Ltrim(Codigo))))) + Rtrim(Ltrim(Codigo))
	                                   Else Rtrim(Ltrim(Codigo))
	                                End as CST
                                  from 
	                                  DadosEntidades 
                                  where  
                                      CodEntidade = 183";

            return connectionPool.RunReturnQuery(queryGetCsosn);
        }

        /// <summary>
        /// Same as GetCSOSNs but pads to three characters (for example, "0" becomes "000"),
        /// matching the CST padding in Excel.BuildObject.
        /// </summary>
        public List<string> GetCSTs()
        {
            var connectionPool = new SqlServer(_server, _database, _user, _password);
            var queryGetCst = @"Select 
	                                Case 
	                                   When Len(Rtrim(Ltrim(Codigo))) < 3
	                                   Then Replicate('0', 3 - Len((Rtrim(Ltrim(Codigo))))) + Rtrim(Ltrim(Codigo))
	                                   Else Rtrim(Ltrim(Codigo))
	                                End as CST
                                  from 
	                                  DadosEntidades 
                                  where 
	                                  CodEntidade = 27";

            return connectionPool.RunReturnQuery(queryGetCst);
        }

        /// <summary>
        /// Writes every selected field even when the cell is blank, clearing the stored value.
        /// </summary>
        public void InsertWithEmpty(List<Produto> produtos)
        {
            // Uses the same batching, empty-statement removal and event logging as Insert, but
            // does not set the status label or lock the interface at the start.
            var codEmpresas = GetEmpresas();

            var queryEvento = "";
            var queryUpdate = "";
            var count = 0;


            try
            {
                foreach (var model in produtos)
                {
                    TrimCsosn(model);
                    queryUpdate = queryUpdate + "Update Produtos Set";
                    if (_data.NcmImport)
                    {
                        queryUpdate = queryUpdate + " Ncm = '" + Escape(model.Ncm.Trim()) + "',";
                    }
                    if (_data.CestImport)
                    {
                        queryUpdate = queryUpdate + " Cest = '" + Escape(model.Cest.Trim()) + "',";
                    }
                    if (_data.SituacaoTributariaImport)
                    {
                        // Trim runs before the empty check, so the value must be non-null. An
                        // empty string is accepted and written as ''. Codes other than the six
                        // letters are skipped.
                        if (model.SituacaoTributaria.Trim().Equals("I") || model.SituacaoTributaria.Trim().Equals("F") || model.SituacaoTributaria.Trim().Equals("D") || model.SituacaoTributaria.Trim().Equals("T") || model.SituacaoTributaria.Trim().Equals("S") || model.SituacaoTributaria.Trim().Equals("N") || string.IsNullOrEmpty(model.SituacaoTributaria))
                        {
                            queryUpdate = queryUpdate + " SituaçãoTributária = '" + Escape(model.SituacaoTributaria.Trim()) + "',";
                        }
                    }
                    if (_data.CstContribuinteImport)
                    {
                        queryUpdate = queryUpdate + " CodSituaçãoTributária = '" + Escape(model.CstContribuinte.Trim()) + "',";
                    }
                    if (_data.CsosnContribuinteImport)
                    {
                        queryUpdate = queryUpdate + " CSOSN = '" + Escape(model.CsosnContribuinte.Trim()) + "',";
                    }
                    if (_data.CstNaoContribuinteImport)
                    {
                        queryUpdate = queryUpdate + " CSTNContr = '" + Escape(model.CstNaoContribuinte.Trim()) + "',";
                    }
                    if (_data.CsosnNaoContribuinteImport)
                    {
                        queryUpdate = queryUpdate + " CSOSNNContr = '" + Escape(model.CsosnNaoContribuinte.Trim()) + "'";
                    }

                    if (queryUpdate.EndsWith(","))
                    {
                        queryUpdate = queryUpdate.Substring(0, queryUpdate.Length - 1);
                    }

                    var codProduto = "'" + Escape(model.CodProduto) + "'";

                    queryUpdate = queryUpdate + " Where CodProduto = " + codProduto + ";\n";

                    // Because every selected field is written here, this removal happens only when
                    // SituaçãoTributária is the only selected field and its code was rejected.
                    if (queryUpdate.Contains("Update Produtos Set Where CodProduto = " + codProduto + ";"))
                    {
                        queryUpdate = queryUpdate.Replace("Update Produtos Set Where CodProduto = " + codProduto + ";", "");
                    }
                    else
                    {
                        foreach (var codigo in codEmpresas)
                        {
                            Application.DoEvents();
                            queryEvento = queryEvento + $"Update LocalizaProdutos \r\n                                            Set EventosProduto = Cast(EventosProduto as Varchar(Max)) + Char(13) + Char(10) + 'AtualizaProdutos- ' + Convert(Varchar(Max), GetDate(), 103) + '- Altera Cadastro- Alterado dados Fiscais'\r\n                                        Where\r\n                                             CodProduto = " + codProduto + $"\r\n                                            and CodEmpresa = {codigo};";
                            count++;
                        }
                    }
                    count++;


                    // Flushes at 900 counted statements, the same rule as in Insert.
                    if (count >= 900)
                    {
                        try
                        {
                            var connectionPool = new SqlServer(_server, _database, _user, _password);
                            connectionPool.RunQuery(queryUpdate + queryEvento);
                            count = 0;
                            queryUpdate = "";
                            queryEvento = "";
                        }
                        catch (Exception e)
                        {
                            throw new Exception(e.Message);
                        }
                    }

                    if (_menu.InvokeRequired)
                    {
                        _menu.BeginInvoke(new MethodInvoker(() =>
                        {
                            _menu.progress.Value += 1;
                        }));
                    }
                    else
                    {
                        _menu.progress.Value += 1;
                    }
                }

                if (count > 0)
                {
                    try
                    {
                        var connectionPool = new SqlServer(_server, _database, _user, _password);
                        connectionPool.RunQuery(queryUpdate + queryEvento);
                        count = 0;
                    }
                    catch (Exception e)
                    {
                        throw new Exception(e.Message);
                    }
                }

                if (_menu.InvokeRequired)
                {
                    _menu.BeginInvoke(new MethodInvoker(() =>
                    {
                        _menu.BlockUnlockInterface(true);
                    }));
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
    }
}
