using AtualizaProdutos.ConnectionPool;
using AtualizaProdutos.Views;
using ConversorService;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace AtualizaProdutos.Tests
{
    /// <summary>
    /// The rules and error paths that the import rests on.
    /// </summary>
    [Collection("App")]
    public class RuleTests
    {
        private readonly AppFixture _app;

        public RuleTests(AppFixture app)
        {
            _app = app;
        }

        [Fact]
        public void NoFieldChosenIsRefused()
        {
            var sheet = _app.Sheet(AppFixture.Header, new object[] { 20, "44444444" });
            var error = Assert.Throws<Exception>(() => _app.Import(sheet, "chckWriteEmpty"));
            Assert.Equal("É necessário informar ao menos uma informação para importar!", error.Message);
        }

        [Fact]
        public void LongNcmIsListedInTheNcmDialogAndStopsTheImport()
        {
            var listed = new List<string>();
            _app.Ui(() =>
            {
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<NCM>().FirstOrDefault();
                    if (dialog != null)
                    {
                        timer.Stop();
                        listed.AddRange(dialog.listNcm.Items.Cast<string>());
                        dialog.Close();
                    }
                };
                timer.Start();
            });
            var sheet = _app.Sheet(AppFixture.Header, new object[] { 21, "123456789" }, new object[] { 22, "22222222" });

            var error = Assert.Throws<Exception>(() => _app.Import(sheet, "chckNcm"));

            Assert.Equal("Alguns NCMs apresentaram erro, verifique!", error.Message);
            Assert.Equal(new[] { "NCM 123456789 possui mais do que 8 caracteres! Realize o ajuste da informação!" }, listed);
            Assert.StartsWith("10000000|", _app.Produto(22));
        }

        [Fact]
        public void LongCestStopsTheImport()
        {
            var sheet = _app.Sheet(AppFixture.Header, new object[] { 23, null, "12345678901" });
            var error = Assert.Throws<Exception>(() => _app.Import(sheet, "chckCest"));
            Assert.Equal("O produto na linha 2 possui CEST maior que 10 caracteres. Realize o ajuste da informação!", error.Message);
        }

        [Fact]
        public void UnregisteredCodeInAChosenColumnStopsTheImport()
        {
            var sheet = _app.Sheet(AppFixture.Header, new object[] { 24, "24242424", null, null, null, 99, null, 103 });

            var cst = Assert.Throws<Exception>(() => _app.Import(sheet, "chckNcm", "chckCstNContr"));
            var csosn = Assert.Throws<Exception>(() => _app.Import(sheet, "chckNcm", "chckCsosnNContr"));

            Assert.Equal("CST 099 não cadastrado no Service, realize o cadastro antes de utilizá-lo!", cst.Message);
            Assert.Equal("CSOSN 0103 não cadastrado no Service, realize o cadastro antes de utilizá-lo!", csosn.Message);
            Assert.StartsWith("10000000|", _app.Produto(24));
        }

        [Fact]
        public void UnregisteredCodeInAColumnNotChosenIsIgnored()
        {
            var sheet = _app.Sheet(AppFixture.Header, new object[] { 25, null, null, null, "00", 99, "500", 103 });

            _app.Import(sheet, "chckCst", "chckCsosn");

            Assert.Equal("10000000|1000000|T|000|500|060|500", _app.Produto(25));
        }

        [Fact]
        public void SituacaoTributariaOutsideTheCodesIsLeftUnchanged()
        {
            var sheet = _app.Sheet(AppFixture.Header, new object[] { 26, "26262626", null, "X" }, new object[] { 27, null, null, "S" });

            _app.Import(sheet, "chckNcm", "chckSt");

            Assert.Equal("26262626|1000000|T|060|500|060|500", _app.Produto(26));
            Assert.Equal("10000000|1000000|S|060|500|060|500", _app.Produto(27));
        }

        [Fact]
        public void MoreThan900StatementsAreSentInBatchesEachOnce()
        {
            // Three statements a product (one update, one audit line for each of two companies):
            // products 100 to 399 fill the first batch, product 400 goes in the second.
            var rows = Enumerable.Range(100, 301).Select(p => new object[] { p, "55555555" }).ToArray();

            _app.Import(_app.Sheet(AppFixture.Header, rows), "chckNcm");

            Assert.Equal("301", _app.Query("Select count(*) from Produtos where Ncm = '55555555'").Single());
            var eventos = _app.Query("Select EventosProduto from LocalizaProdutos where CodProduto >= 100");
            Assert.Equal(602, eventos.Count);
            Assert.All(eventos, evento => Assert.Equal(JobTests.Evento("Inicial"), evento));
        }

        [Fact]
        public void EmptySheetPathIsShownInTheErrorBoxAndHomeStaysOpen()
        {
            string message = null;
            _app.Ui(() =>
            {
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Erro");
                    if (box != null)
                    {
                        timer.Stop();
                        // Mono's message box keeps its text in this field.
                        message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                        box.Close();
                    }
                };
                timer.Start();
                _app.Find<TabControl>("tabControlador").SelectedIndex = 1;
                _app.Find<TextBox>("txtSheetPath").Text = "";
                _app.Find<Button>("btnValidateSheet").PerformClick();
            });

            Assert.Equal("Selecione o Caminho do arquivo", message);
            _app.Ui(() => Assert.Equal("Erro na conexão, selecione a planilha correta!", _app.Find<Label>("lblStatConnectionExcel").Text));
            Assert.Contains(_app.Home, Application.OpenForms.Cast<Form>());
        }

        [Fact]
        public void FailedStatementRollsItsBatchBackAndEachFailedQueryClosesItsConnection()
        {
            var sqlServer = new SqlServer(_app.Server, AppFixture.Database, AppFixture.User, AppFixture.Password);
            var connection = typeof(SqlServer).GetField("_sqlCon", BindingFlags.NonPublic | BindingFlags.Instance);

            var error = Assert.Throws<Exception>(() => sqlServer.RunQuery(
                "Update Produtos Set Ncm = '77777777' Where CodProduto = 28;\nUpdate ProdutosInexistentes Set Ncm = '1' Where CodProduto = 28;"));

            Assert.StartsWith("Houve um erro ao gravar os dados: ", error.Message);
            Assert.StartsWith("10000000|", _app.Produto(28));
            Assert.Equal(ConnectionState.Closed, ((SqlConnection)connection.GetValue(sqlServer)).State);

            Assert.ThrowsAny<Exception>(() => sqlServer.RunReturnQuery("Select Ncm from ProdutosInexistentes"));
            Assert.Equal(ConnectionState.Closed, ((SqlConnection)connection.GetValue(sqlServer)).State);
        }

        [Fact]
        public void FailedInsertIsShownAsAnErrorAndTheWindowUnlocksOnlyWhenItEnds()
        {
            var sheet = _app.Sheet(AppFixture.Header, new object[] { 29, "29292929" });
            string caption = null, message = null;
            var lockedWhileInserting = false;
            // With the companies table out of the way, the sheet is read and the insert then
            // fails on its worker thread.
            new SqlServer(_app.Server, AppFixture.Database, AppFixture.User, AppFixture.Password).RunQuery("Alter Table Empresas Rename To EmpresasAusentes");
            try
            {
                _app.Ui(() =>
                {
                    foreach (var name in new[] { "chckCsosnNContr", "chckCest", "chckCstNContr", "chckNcm", "chckCsosn", "chckCst", "chckSt", "chckWriteEmpty" })
                    {
                        _app.Find<CheckBox>(name).Checked = name == "chckNcm";
                    }
                    _app.Find<TextBox>("txtServer").Text = _app.Server;
                    _app.Find<TextBox>("txtDatabase").Text = AppFixture.Database;
                    _app.Find<TextBox>("txtUser").Text = AppFixture.User;
                    _app.Find<TextBox>("txtPassword").Text = AppFixture.Password;
                    _app.Find<TextBox>("txtSheetPath").Text = sheet;
                    var timer = new Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        // The password dialog is answered as accepted; the message box that the
                        // insert's continuation shows from its own thread is read and closed there.
                        var pass = Application.OpenForms.OfType<FrmPass>().FirstOrDefault();
                        if (pass != null)
                        {
                            pass.DialogResult = DialogResult.OK;
                        }
                        var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                        if (box != null)
                        {
                            timer.Stop();
                            message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                            caption = box.Text;
                            box.BeginInvoke((MethodInvoker)box.Close);
                        }
                    };
                    timer.Start();
                    _app.Find<TabControl>("tabControlador").SelectedIndex = 2;
                    _app.Find<Button>("btnImport").PerformClick();
                    lockedWhileInserting = !_app.Find<Button>("btnImport").Enabled;
                });
                System.Threading.SpinWait.SpinUntil(() => message != null, 10000);
            }
            finally
            {
                new SqlServer(_app.Server, AppFixture.Database, AppFixture.User, AppFixture.Password).RunQuery("Alter Table EmpresasAusentes Rename To Empresas");
            }

            Assert.True(lockedWhileInserting);
            Assert.Equal("Erro!", caption);
            Assert.Contains("Empresas", message);
            Assert.True(System.Threading.SpinWait.SpinUntil(() => { var enabled = false; _app.Ui(() => enabled = _app.Find<Button>("btnImport").Enabled); return enabled; }, 10000));
            Assert.StartsWith("10000000|", _app.Produto(29));
        }
    }
}
