using AtualizaProdutos.ConnectionPool;
using AtualizaProdutos.Functions;
using AtualizaProdutos.Models;
using AtualizaProdutos.Views;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AtualizaProdutos.Tests
{
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }

    /// <summary>
    /// One SQL Server stand-in, started on a free port with the tests' own seed, and one Home
    /// window on its own UI thread, shared by all tests: Excel and Database report progress to the
    /// first Home that is open.
    /// </summary>
    public sealed class AppFixture : IDisposable
    {
        public const string Database = "Service", User = "teste", Password = "Teste@123";
        public const int Companies = 2, Products = 400;
        public static readonly string[] Header = { "CodProduto", "Ncm", "Cest", "SituacaoTributaria", "CstContribuinte", "CstNaoContribuinte", "CsosnContribuinte", "CsosnNaoContribuinte" };

        private readonly Process _server;
        private readonly Thread _uiThread;
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "atualizaprodutos-tests-" + Guid.NewGuid().ToString("N"));

        public Home Home { get; private set; }
        public string Server { get; }

        public AppFixture()
        {
            Directory.CreateDirectory(_folder);
            var seed = Path.Combine(_folder, "seed.json");
            File.WriteAllText(seed, Seed());

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Server = "127.0.0.1," + port;

            var script = Path.Combine(RepositoryRoot(), "stubs", "sqlserver", "sqlserver.py");
            _server = Process.Start(new ProcessStartInfo("python3",
                $"\"{script}\" --port {port} --data \"{Path.Combine(_folder, "service.db")}\" --seed \"{seed}\" --user {User} --password {Password} --database {Database}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            if (_server.StandardOutput.ReadLine() == null)
            {
                throw new Exception("O substituto do SQL Server não iniciou.");
            }

            var shown = new ManualResetEvent(false);
            _uiThread = new Thread(() =>
            {
                Home = new Home();
                Home.Shown += (s, e) => shown.Set();
                Application.Run(Home);
            });
            _uiThread.SetApartmentState(ApartmentState.STA);
            _uiThread.Start();
            shown.WaitOne();
        }

        /// <summary>
        /// Companies 1 and 2; CST 00 and 60; CSOSN 102 and 500; products 1 to 400 with NCM
        /// 10000000, CEST 1000000, situation T, CSTs 060, CSOSNs 500, each with one line "Inicial"
        /// per company.
        /// </summary>
        private static string Seed()
        {
            var json = new StringBuilder("{\"Empresas\": [{\"CodEmpresa\": 1}, {\"CodEmpresa\": 2}],");
            json.Append("\"DadosEntidades\": [{\"CodEntidade\": 27, \"Codigo\": \"00\"}, {\"CodEntidade\": 27, \"Codigo\": \"60\"}, ");
            json.Append("{\"CodEntidade\": 183, \"Codigo\": \"102\"}, {\"CodEntidade\": 183, \"Codigo\": \"500\"}],");
            var produtos = Enumerable.Range(1, Products).Select(p =>
                $"{{\"CodProduto\": {p}, \"Ncm\": \"10000000\", \"Cest\": \"1000000\", \"SituaçãoTributária\": \"T\", \"CodSituaçãoTributária\": \"060\", \"CSOSN\": \"500\", \"CSTNContr\": \"060\", \"CSOSNNContr\": \"500\"}}");
            var eventos = Enumerable.Range(1, Products).SelectMany(p => Enumerable.Range(1, Companies).Select(e =>
                $"{{\"CodProduto\": {p}, \"CodEmpresa\": {e}, \"EventosProduto\": \"Inicial\"}}"));
            json.Append("\"Produtos\": [" + string.Join(", ", produtos) + "],");
            json.Append("\"LocalizaProdutos\": [" + string.Join(", ", eventos) + "]}");
            return json.ToString();
        }

        private static string RepositoryRoot()
        {
            var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(folder.FullName, "AtualizaProdutos.sln")))
            {
                folder = folder.Parent;
            }
            return folder.FullName;
        }

        /// <summary>
        /// Runs the action on Home's UI thread, as the program's button handlers run, and rethrows
        /// what it throws.
        /// </summary>
        public void Ui(Action action)
        {
            Exception error = null;
            Home.Invoke((MethodInvoker)(() =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    error = e;
                }
            }));
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)Home.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Writes a sheet with the given header and rows, where a null cell is left blank.
        /// </summary>
        public string Sheet(string[] header, params object[][] rows)
        {
            var path = Path.Combine(_folder, Guid.NewGuid().ToString("N") + ".xlsx");
            using (var package = new ExcelPackage(new FileInfo(path)))
            {
                var sheet = package.Workbook.Worksheets.Add("Produtos");
                for (var col = 0; col < header.Length; col++)
                {
                    sheet.Cells[1, col + 1].Value = header[col];
                }
                for (var row = 0; row < rows.Length; row++)
                {
                    for (var col = 0; col < rows[row].Length; col++)
                    {
                        sheet.Cells[row + 2, col + 1].Value = rows[row][col];
                    }
                }
                package.Save();
            }
            return path;
        }

        /// <summary>
        /// Does what btnImport_Click does after the password: marks the chosen checkboxes, mounts
        /// the data, validates and reads the sheet on the UI thread, then inserts on a worker
        /// thread. Returns what Excel.BuildObject read.
        /// </summary>
        public List<Produto> Import(string sheetPath, params string[] checkboxes)
        {
            List<Produto> result = null;
            Database database = null;
            Ui(() =>
            {
                foreach (var name in new[] { "chckCsosnNContr", "chckCest", "chckCstNContr", "chckNcm", "chckCsosn", "chckCst", "chckSt", "chckWriteEmpty" })
                {
                    Find<CheckBox>(name).Checked = checkboxes.Contains(name);
                }
                var excel = new Excel(sheetPath);
                try
                {
                    Home.progress.Value = 0;
                    Home.progress.Maximum = (excel.RowsCount() * 2) - 2;
                    var datapack = new Import().MountData(Find<MaterialSkin.Controls.MaterialCheckbox>("chckCsosnNContr"), Find<MaterialSkin.Controls.MaterialCheckbox>("chckCest"),
                        Find<MaterialSkin.Controls.MaterialCheckbox>("chckCstNContr"), Find<MaterialSkin.Controls.MaterialCheckbox>("chckNcm"),
                        Find<MaterialSkin.Controls.MaterialCheckbox>("chckCsosn"), Find<MaterialSkin.Controls.MaterialCheckbox>("chckCst"),
                        Find<MaterialSkin.Controls.MaterialCheckbox>("chckSt"), Find<MaterialSkin.Controls.MaterialCheckbox>("chckWriteEmpty"));
                    database = new Database(Server, Database, User, Password, datapack);
                    excel.ValidateColumns();
                    result = excel.BuildObject(database, datapack);
                }
                finally
                {
                    excel.Dispose();
                }
            });
            System.Threading.Tasks.Task.Run(() => database.Insert(result)).GetAwaiter().GetResult();
            return result;
        }

        /// <summary>
        /// The first column of each row, through the program's own SqlServer.
        /// </summary>
        public List<string> Query(string sql)
        {
            return new SqlServer(Server, Database, User, Password).RunReturnQuery(sql);
        }

        /// <summary>
        /// Ncm|Cest|SituaçãoTributária|CodSituaçãoTributária|CSOSN|CSTNContr|CSOSNNContr of a product.
        /// </summary>
        public string Produto(int codProduto)
        {
            return Query("Select Ncm + '|' + Cest + '|' + SituaçãoTributária + '|' + CodSituaçãoTributária + '|' + CSOSN + '|' + CSTNContr + '|' + CSOSNNContr from Produtos where CodProduto = " + codProduto).Single();
        }

        public List<string> Eventos(int codProduto)
        {
            return Query("Select EventosProduto from LocalizaProdutos where CodProduto = " + codProduto + " order by CodEmpresa");
        }

        public void Dispose()
        {
            Home.Invoke((MethodInvoker)Home.Close);
            _uiThread.Join(10000);
            _server.Kill();
            _server.WaitForExit();
            Directory.Delete(_folder, true);
        }
    }
}
