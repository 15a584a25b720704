using AtualizaProdutos.ConnectionPool;
using AtualizaProdutos.Functions;
using AtualizaProdutos.Models;
using AtualizaProdutos.Properties;
using ConversorService;
using MaterialSkin;
using MaterialSkin.Controls;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Windows.Forms;
using Task = System.Threading.Tasks.Task;

namespace AtualizaProdutos.Views
{
    public partial class Home : MaterialForm
    {
        private readonly MaterialSkinManager materialSkinManager;

        public Home()
        {
            InitializeComponent();

            // Material Skin Components
            materialSkinManager = MaterialSkinManager.Instance;
            materialSkinManager.EnforceBackcolorOnAllComponents = true;
            materialSkinManager.AddFormToManage(this);
            materialSkinManager.Theme = MaterialSkinManager.Themes.LIGHT;
            materialSkinManager.ColorScheme = new ColorScheme(
                Primary.BlueGrey800, Primary.BlueGrey900,
                Primary.BlueGrey500, Accent.LightBlue200,
                TextShade.WHITE);

            //Carrega as configurações do banco
            txtDatabase.Text = Settings.Default.Database;
            txtServer.Text = Settings.Default.Server;
            txtUser.Text = Settings.Default.User;
        }

        #region General Functions

        /// <summary>
        /// Esta função é responsavel por abrir a janela de
        /// seleção de arquivo.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearchFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.ShowDialog();
            // If the dialog is cancelled, FileName is empty and the path box is cleared.
            txtSheetPath.Text = fileDialog.FileName;
        }

        #endregion General Functions

        #region Database Connection Event

        /// <summary>
        /// Esta função é responsavel por testar
        /// o acesso com o banco de dados.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTest_Click(object sender, EventArgs e)
        {
            
            try
            {
                lblStatsSqlConnection.Text = "Conectando, aguarde!";

                SqlServer sqlC = new SqlServer(txtServer.Text, txtDatabase.Text,
                                                    txtUser.Text, txtPassword.Text);
                sqlC.StartConnection();
                lblStatsSqlConnection.Text = "Conexão realizada com sucesso!";
                MessageBox.Show("Conexão realizada com Sucesso!", "Status");
                // Moves to the spreadsheet tab only after a successful connection.
                tabControlador.SelectedIndex = 1;
                sqlC.Disconnect();
            }
            catch (Exception ex)
            {
                lblStatsSqlConnection.Text = "Erro ao realizar conexão!";
                MessageBox.Show(ex.Message, "Erro");
            }
        }
        #endregion Database Connection Event

        #region Excel Connection Event

        /// <summary>
        /// Esta função é responsavel por validar a planilha,
        /// verificar se as colunas vem corretas e informar a
        /// quantidade de produtos na planilha.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnValidateSheet_Click(object sender, EventArgs e)
        {
            
            Excel excel = null;

            try 
            {
                excel = new Excel(txtSheetPath.Text);
                lblStatConnectionExcel.Text = "Realizando Conexão!";
                excel.ValidateColumns();
                // One row fewer than RowsCount is shown, so a sheet of 11 rows reports 10
                // products.
                lblRows.Text = (excel.RowsCount() - 1).ToString();
                lblStatConnectionExcel.Text = "Conexão Realizada com Sucesso!";
                MessageBox.Show("Conexão Realizada com Sucesso!", "Status");
                // Moves to the import tab only after the columns pass validation.
                tabControlador.SelectedIndex = 2;

            }
            catch (Exception ex)
            {
                lblStatConnectionExcel.Text = "Erro na conexão, selecione a planilha correta!";
                MessageBox.Show(ex.Message, "Erro");
            }
            finally
            {
                // Releases the spreadsheet even when validation fails.
                excel?.Dispose();
            }
            
        }
        #endregion Excel Connection Event

        #region Import Sheet Event

        /// <summary>
        /// Esta função é responsavel por atualizar
        /// a importação de dados na planilha à serem atualizados
        /// num banco de dados.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            Import import = new Import();
            progress.Value = 0;
            Excel excel = null;

            try
            {
                excel = new Excel(txtSheetPath.Text);
                // The password prompt comes first. If it throws, nothing is built or written, and
                // the catch block re-enables the interface.
                ValidateAdminPass();
                BlockUnlockInterface(false);
                // Leaves room for two progress steps per product row. A sheet of 11 rows gives (11
                // * 2) - 2 = 20, which is 2 for each of the 10 rows after the first.
                progress.Maximum = (excel.RowsCount() * 2) - 2;
                // The same datapack goes to both Database and BuildObject, so both work with one
                // choice of fields taken from the checkboxes at this moment.
                var datapack = import.MountData(chckCsosnNContr, chckCest, chckCstNContr, chckNcm,
                                                chckCsosn, chckCst, chckSt, chckWriteEmpty);
                Database database = new Database(txtServer.Text, txtDatabase.Text,
                                                    txtUser.Text, txtPassword.Text, datapack);
                // The columns are checked again right before BuildObject reads the rows.
                excel.ValidateColumns();

                List<Produto> result = excel.BuildObject(database, datapack);

                // Lets queued window messages, such as the repaint of the disabled controls, run
                // before the insert starts.
                Application.DoEvents();

                // The insert runs on a thread-pool thread so the window keeps responding. The
                // continuation runs off the UI thread once the insert has ended, so the interface
                // is re-enabled and the label changed through BeginInvoke.
                Task.Run(() => database.Insert(result)).ContinueWith((t) =>
                {

                    if (InvokeRequired)
                        BeginInvoke((MethodInvoker)delegate ()
                        {
                            BlockUnlockInterface(true);
                            if (!t.IsFaulted)
                                lblStartImport.Text = "Importação realizada com sucesso!";
                        });

                    if (t.IsFaulted)
                        MessageBox.Show(t.Exception.InnerException.Message, "Erro!");
                    else
                        MessageBox.Show("Importação realizada com sucesso!");
                });
            }
            catch (Exception ex)
            {
                //Ex.Message é utilizado para identificar se nenhum NCM na planilha não
                //retornou um resultado no Receita/Web.
                if (ex.Message != ("Alguns NCMs apresentaram erro, verifique!"))
                    MessageBox.Show(ex.Message, "Erro!");
                BlockUnlockInterface(true);
            }
            finally
            {
                excel?.Dispose();
            }
            
        }
        #endregion Import Sheet Event

        #region Functions Utils

        /// <summary>
        /// Esta função é responsavel por habilitar e desabilitar
        /// componentes na tela.
        /// </summary>
        /// <param name="status"></param>
        public void BlockUnlockInterface(bool status)
        {
            btnTest.Enabled = status;
            txtDatabase.Enabled = status;
            txtPassword.Enabled = status;
            txtServer.Enabled = status;
            txtUser.Enabled = status;

            btnSearchFile.Enabled = status;
            txtSheetPath.Enabled = status;
            btnValidateSheet.Enabled = status;

            chckCest.Enabled = status;
            chckCsosn.Enabled = status;
            chckCsosnNContr.Enabled = status;
            chckCst.Enabled = status;
            chckCstNContr.Enabled = status;
            chckNcm.Enabled = status;
            chckSt.Enabled = status;
            chckWriteEmpty.Enabled = status;
            btnImport.Enabled = status;
        }

        /// <summary>
        /// Esta função é responsavel por lançar a tela de senha
        /// antes da importação.
        /// </summary>
        public void ValidateAdminPass()
        {
            try
            {
                //Esta executando o Confirmação de senha
                FrmPass frmPass = new FrmPass();
                frmPass.ShowDialog();
                // Any result other than OK counts as a wrong password, including simply closing
                // the window.
                if (frmPass.DialogResult != DialogResult.OK)
                {
                    throw new Exception("A senha digitada esta incorreta, verifique e tente novamente!");
                }
            }
            catch (Exception ex)
            {
                // Only the message is carried up. The caller shows it in a message box.
                throw new Exception(ex.Message);
            }
        }

        #endregion Functions Utils
    }
}
