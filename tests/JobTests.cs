using AtualizaProdutos.ConnectionPool;
using AtualizaProdutos.Functions;
using AtualizaProdutos.Properties;
using AtualizaProdutos.Views;
using System;
using Xunit;

namespace AtualizaProdutos.Tests
{
    /// <summary>
    /// One test for each thing a user does with the window, through the classes as Home joins them.
    /// </summary>
    [Collection("App")]
    public class JobTests
    {
        private readonly AppFixture _app;

        public JobTests(AppFixture app)
        {
            _app = app;
        }

        public static string Evento(string before)
        {
            return before + "\r\nAtualizaProdutos- " + DateTime.Now.ToString("dd/MM/yyyy") + "- Altera Cadastro- Alterado dados Fiscais";
        }

        [Fact]
        public void StartShowsTheSavedConnection()
        {
            Settings.Default.Server = "servidor-salvo";
            Settings.Default.Database = "BancoSalvo";
            Settings.Default.User = "usuario-salvo";
            Settings.Default.Save();

            _app.Ui(() =>
            {
                using (var home = new Home())
                {
                    Assert.Equal("servidor-salvo", home.Controls.Find("txtServer", true)[0].Text);
                    Assert.Equal("BancoSalvo", home.Controls.Find("txtDatabase", true)[0].Text);
                    Assert.Equal("usuario-salvo", home.Controls.Find("txtUser", true)[0].Text);
                }
            });
        }

        [Fact]
        public void ConnectionTestSavesAGoodLoginAndRefusesTheOthers()
        {
            var sqlServer = new SqlServer(_app.Server, AppFixture.Database, AppFixture.User, AppFixture.Password);
            sqlServer.StartConnection();
            sqlServer.Disconnect();
            Settings.Default.Reload();
            Assert.Equal(new[] { _app.Server, AppFixture.Database, AppFixture.User },
                new[] { Settings.Default.Server, Settings.Default.Database, Settings.Default.User });

            Assert.Equal("Preencha a informação do servidor!", Assert.Throws<Exception>(() => new SqlServer("", "b", "u", "s")).Message);
            Assert.Equal("Preencha o nome do banco de dados!", Assert.Throws<Exception>(() => new SqlServer("s", "", "u", "s")).Message);
            Assert.Equal("Preencha o usuário do banco de dados!", Assert.Throws<Exception>(() => new SqlServer("s", "b", "", "s")).Message);
            Assert.Equal("Preencha a senha do banco de dados!", Assert.Throws<Exception>(() => new SqlServer("s", "b", "u", "")).Message);

            var wrong = new SqlServer(_app.Server, AppFixture.Database, "intruso", "errada");
            Assert.StartsWith("Erro ao conectar com Service (Sql Server) - ", Assert.Throws<Exception>(() => wrong.StartConnection()).Message);
            Settings.Default.Reload();
            Assert.Equal(AppFixture.User, Settings.Default.User);
        }

        [Fact]
        public void SheetCheckCountsProductsAndNamesAMissingColumn()
        {
            var excel = new Excel(_app.Sheet(AppFixture.Header, new object[] { 1 }, new object[] { 2 }, new object[] { 3 }));
            excel.ValidateColumns();
            Assert.Equal(3, excel.RowsCount() - 1);
            excel.Dispose();

            var header = new[] { "CodProduto", "Ncm", "SituacaoTributaria", "CstContribuinte", "CstNaoContribuinte", "CsosnContribuinte", "CsosnNaoContribuinte" };
            var missing = new Excel(_app.Sheet(header, new object[] { 1 }));
            Assert.Equal("Coluna Cest não encontrada", Assert.Throws<Exception>(() => missing.ValidateColumns()).Message);
            missing.Dispose();
        }

        [Fact]
        public void ImportWritesTheChosenNonBlankFieldsAndOneAuditLineACompany()
        {
            var sheet = _app.Sheet(AppFixture.Header,
                new object[] { 1, "22021000", "9999999", "F", 0, null, "102", null },
                new object[] { 2, null, "9999999", "F", null, null, 102, null });

            _app.Import(sheet, "chckNcm", "chckCst", "chckCsosn");

            Assert.Equal("22021000|1000000|T|000|102|060|500", _app.Produto(1));
            Assert.Equal("10000000|1000000|T|060|102|060|500", _app.Produto(2));
            Assert.Equal("10000000|1000000|T|060|500|060|500", _app.Produto(3));
            Assert.Equal(new[] { Evento("Inicial"), Evento("Inicial") }, _app.Eventos(1));
            Assert.Equal(new[] { Evento("Inicial"), Evento("Inicial") }, _app.Eventos(2));
            Assert.Equal(new[] { "Inicial", "Inicial" }, _app.Eventos(3));
            _app.Ui(() => Assert.Equal(_app.Home.progress.Maximum, _app.Home.progress.Value));
        }

        [Fact]
        public void ImportWithPermiteVaziosClearsTheChosenBlankFields()
        {
            var sheet = _app.Sheet(AppFixture.Header,
                new object[] { 10, null, null, "F", null, null, 102, null },
                new object[] { 11, "33333333", "2222222", "F", null, null, null, null });

            _app.Import(sheet, "chckNcm", "chckCest", "chckCsosn", "chckWriteEmpty");

            Assert.Equal("||T|060|102|060|500", _app.Produto(10));
            Assert.Equal("33333333|2222222|T|060||060|500", _app.Produto(11));
            Assert.Equal(new[] { Evento("Inicial"), Evento("Inicial") }, _app.Eventos(11));
        }
    }
}
