namespace AtualizaProdutos.Views
{
    partial class Home
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Home));
            this.tabControlador = new MaterialSkin.Controls.MaterialTabControl();
            this.pgDbConnection = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblStatsSqlConnection = new MaterialSkin.Controls.MaterialLabel();
            this.btnTest = new MaterialSkin.Controls.MaterialButton();
            this.lblPassword = new MaterialSkin.Controls.MaterialLabel();
            this.txtPassword = new MaterialSkin.Controls.MaterialTextBox();
            this.txtUser = new MaterialSkin.Controls.MaterialTextBox();
            this.lblUser = new MaterialSkin.Controls.MaterialLabel();
            this.txtDatabase = new MaterialSkin.Controls.MaterialTextBox();
            this.lblDataBase = new MaterialSkin.Controls.MaterialLabel();
            this.txtServer = new MaterialSkin.Controls.MaterialTextBox();
            this.lblServer = new MaterialSkin.Controls.MaterialLabel();
            this.pgExcelConnection = new System.Windows.Forms.TabPage();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblStatConnectionExcel = new MaterialSkin.Controls.MaterialLabel();
            this.lblRows = new MaterialSkin.Controls.MaterialLabel();
            this.lblCount = new MaterialSkin.Controls.MaterialLabel();
            this.btnValidateSheet = new MaterialSkin.Controls.MaterialButton();
            this.btnSearchFile = new MaterialSkin.Controls.MaterialButton();
            this.txtSheetPath = new MaterialSkin.Controls.MaterialTextBox();
            this.pgPlanilha = new System.Windows.Forms.TabPage();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.progress = new System.Windows.Forms.ProgressBar();
            this.lblStartImport = new MaterialSkin.Controls.MaterialLabel();
            this.btnImport = new MaterialSkin.Controls.MaterialButton();
            this.lblDataImported = new MaterialSkin.Controls.MaterialLabel();
            this.chckCsosnNContr = new MaterialSkin.Controls.MaterialCheckbox();
            this.chckCest = new MaterialSkin.Controls.MaterialCheckbox();
            this.chckCstNContr = new MaterialSkin.Controls.MaterialCheckbox();
            this.chckNcm = new MaterialSkin.Controls.MaterialCheckbox();
            this.chckCsosn = new MaterialSkin.Controls.MaterialCheckbox();
            this.chckCst = new MaterialSkin.Controls.MaterialCheckbox();
            this.chckSt = new MaterialSkin.Controls.MaterialCheckbox();
            this.chckWriteEmpty = new MaterialSkin.Controls.MaterialCheckbox();
            this.tabControlador.SuspendLayout();
            this.pgDbConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pgExcelConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pgPlanilha.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlador
            // 
            this.tabControlador.Controls.Add(this.pgDbConnection);
            this.tabControlador.Controls.Add(this.pgExcelConnection);
            this.tabControlador.Controls.Add(this.pgPlanilha);
            this.tabControlador.Depth = 0;
            this.tabControlador.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlador.Location = new System.Drawing.Point(3, 55);
            this.tabControlador.MouseState = MaterialSkin.MouseState.HOVER;
            this.tabControlador.Multiline = true;
            this.tabControlador.Name = "tabControlador";
            this.tabControlador.SelectedIndex = 0;
            this.tabControlador.Size = new System.Drawing.Size(446, 359);
            this.tabControlador.TabIndex = 0;
            // 
            // pgDbConnection
            // 
            this.pgDbConnection.BackColor = System.Drawing.Color.Transparent;
            this.pgDbConnection.Controls.Add(this.pictureBox1);
            this.pgDbConnection.Controls.Add(this.lblStatsSqlConnection);
            this.pgDbConnection.Controls.Add(this.btnTest);
            this.pgDbConnection.Controls.Add(this.lblPassword);
            this.pgDbConnection.Controls.Add(this.txtPassword);
            this.pgDbConnection.Controls.Add(this.txtUser);
            this.pgDbConnection.Controls.Add(this.lblUser);
            this.pgDbConnection.Controls.Add(this.txtDatabase);
            this.pgDbConnection.Controls.Add(this.lblDataBase);
            this.pgDbConnection.Controls.Add(this.txtServer);
            this.pgDbConnection.Controls.Add(this.lblServer);
            this.pgDbConnection.ImageKey = "Database.png";
            this.pgDbConnection.Location = new System.Drawing.Point(4, 22);
            this.pgDbConnection.Name = "pgDbConnection";
            this.pgDbConnection.Padding = new System.Windows.Forms.Padding(3);
            this.pgDbConnection.Size = new System.Drawing.Size(438, 333);
            this.pgDbConnection.TabIndex = 0;
            this.pgDbConnection.Text = "Conexão BD";
            this.pgDbConnection.ToolTipText = "Dados da conexão com o banco de dados";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::AtualizaProdutos.Properties.Resources.LogoInside__2_;
            this.pictureBox1.Location = new System.Drawing.Point(331, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(108, 42);
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // lblStatsSqlConnection
            // 
            this.lblStatsSqlConnection.Depth = 0;
            this.lblStatsSqlConnection.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblStatsSqlConnection.Location = new System.Drawing.Point(52, 301);
            this.lblStatsSqlConnection.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblStatsSqlConnection.Name = "lblStatsSqlConnection";
            this.lblStatsSqlConnection.Size = new System.Drawing.Size(313, 24);
            this.lblStatsSqlConnection.TabIndex = 10;
            this.lblStatsSqlConnection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnTest
            // 
            this.btnTest.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTest.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnTest.Depth = 0;
            this.btnTest.HighEmphasis = true;
            this.btnTest.Icon = null;
            this.btnTest.Location = new System.Drawing.Point(172, 259);
            this.btnTest.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnTest.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTest.Name = "btnTest";
            this.btnTest.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnTest.Size = new System.Drawing.Size(75, 36);
            this.btnTest.TabIndex = 9;
            this.btnTest.Text = "Testar";
            this.btnTest.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnTest.UseAccentColor = false;
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Depth = 0;
            this.lblPassword.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPassword.Location = new System.Drawing.Point(39, 220);
            this.lblPassword.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(46, 19);
            this.lblPassword.TabIndex = 8;
            this.lblPassword.Text = "Senha";
            // 
            // txtPassword
            // 
            this.txtPassword.AnimateReadOnly = false;
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPassword.Depth = 0;
            this.txtPassword.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPassword.LeadingIcon = null;
            this.txtPassword.Location = new System.Drawing.Point(101, 202);
            this.txtPassword.MaxLength = 50;
            this.txtPassword.MouseState = MaterialSkin.MouseState.OUT;
            this.txtPassword.Multiline = false;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Password = true;
            this.txtPassword.Size = new System.Drawing.Size(257, 50);
            this.txtPassword.TabIndex = 7;
            this.txtPassword.Text = "";
            this.txtPassword.TrailingIcon = null;
            // 
            // txtUser
            // 
            this.txtUser.AnimateReadOnly = false;
            this.txtUser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUser.Depth = 0;
            this.txtUser.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtUser.LeadingIcon = null;
            this.txtUser.Location = new System.Drawing.Point(101, 149);
            this.txtUser.MaxLength = 50;
            this.txtUser.MouseState = MaterialSkin.MouseState.OUT;
            this.txtUser.Multiline = false;
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(257, 50);
            this.txtUser.TabIndex = 6;
            this.txtUser.Text = "";
            this.txtUser.TrailingIcon = null;
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Depth = 0;
            this.lblUser.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUser.Location = new System.Drawing.Point(38, 166);
            this.lblUser.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(55, 19);
            this.lblUser.TabIndex = 5;
            this.lblUser.Text = "Usuário";
            // 
            // txtDatabase
            // 
            this.txtDatabase.AnimateReadOnly = false;
            this.txtDatabase.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDatabase.Depth = 0;
            this.txtDatabase.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDatabase.LeadingIcon = null;
            this.txtDatabase.Location = new System.Drawing.Point(102, 97);
            this.txtDatabase.MaxLength = 50;
            this.txtDatabase.MouseState = MaterialSkin.MouseState.OUT;
            this.txtDatabase.Multiline = false;
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Size = new System.Drawing.Size(257, 50);
            this.txtDatabase.TabIndex = 4;
            this.txtDatabase.Text = "";
            this.txtDatabase.TrailingIcon = null;
            // 
            // lblDataBase
            // 
            this.lblDataBase.AutoSize = true;
            this.lblDataBase.Depth = 0;
            this.lblDataBase.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDataBase.Location = new System.Drawing.Point(39, 114);
            this.lblDataBase.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblDataBase.Name = "lblDataBase";
            this.lblDataBase.Size = new System.Drawing.Size(46, 19);
            this.lblDataBase.TabIndex = 3;
            this.lblDataBase.Text = "Banco";
            // 
            // txtServer
            // 
            this.txtServer.AnimateReadOnly = false;
            this.txtServer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtServer.Depth = 0;
            this.txtServer.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtServer.LeadingIcon = null;
            this.txtServer.Location = new System.Drawing.Point(102, 43);
            this.txtServer.MaxLength = 50;
            this.txtServer.MouseState = MaterialSkin.MouseState.OUT;
            this.txtServer.Multiline = false;
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(257, 50);
            this.txtServer.TabIndex = 2;
            this.txtServer.Text = "";
            this.txtServer.TrailingIcon = null;
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.Depth = 0;
            this.lblServer.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblServer.Location = new System.Drawing.Point(38, 60);
            this.lblServer.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(59, 19);
            this.lblServer.TabIndex = 1;
            this.lblServer.Text = "Servidor";
            // 
            // pgExcelConnection
            // 
            this.pgExcelConnection.Controls.Add(this.pictureBox3);
            this.pgExcelConnection.Controls.Add(this.lblStatConnectionExcel);
            this.pgExcelConnection.Controls.Add(this.lblRows);
            this.pgExcelConnection.Controls.Add(this.lblCount);
            this.pgExcelConnection.Controls.Add(this.btnValidateSheet);
            this.pgExcelConnection.Controls.Add(this.btnSearchFile);
            this.pgExcelConnection.Controls.Add(this.txtSheetPath);
            this.pgExcelConnection.Location = new System.Drawing.Point(4, 22);
            this.pgExcelConnection.Name = "pgExcelConnection";
            this.pgExcelConnection.Size = new System.Drawing.Size(438, 333);
            this.pgExcelConnection.TabIndex = 2;
            this.pgExcelConnection.Text = "Conexão Planilha";
            this.pgExcelConnection.UseVisualStyleBackColor = true;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = global::AtualizaProdutos.Properties.Resources.LogoInside__2_;
            this.pictureBox3.Location = new System.Drawing.Point(331, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(108, 42);
            this.pictureBox3.TabIndex = 13;
            this.pictureBox3.TabStop = false;
            // 
            // lblStatConnectionExcel
            // 
            this.lblStatConnectionExcel.Depth = 0;
            this.lblStatConnectionExcel.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblStatConnectionExcel.Location = new System.Drawing.Point(51, 198);
            this.lblStatConnectionExcel.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblStatConnectionExcel.Name = "lblStatConnectionExcel";
            this.lblStatConnectionExcel.Size = new System.Drawing.Size(328, 25);
            this.lblStatConnectionExcel.TabIndex = 8;
            this.lblStatConnectionExcel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblRows
            // 
            this.lblRows.BackColor = System.Drawing.Color.Transparent;
            this.lblRows.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRows.Depth = 0;
            this.lblRows.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRows.Location = new System.Drawing.Point(242, 267);
            this.lblRows.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblRows.Name = "lblRows";
            this.lblRows.Size = new System.Drawing.Size(138, 32);
            this.lblRows.TabIndex = 7;
            this.lblRows.Text = "0";
            this.lblRows.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCount
            // 
            this.lblCount.Depth = 0;
            this.lblCount.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCount.Location = new System.Drawing.Point(51, 267);
            this.lblCount.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(189, 32);
            this.lblCount.TabIndex = 7;
            this.lblCount.Text = "Produtos na Planilha:";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnValidateSheet
            // 
            this.btnValidateSheet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnValidateSheet.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnValidateSheet.Depth = 0;
            this.btnValidateSheet.HighEmphasis = true;
            this.btnValidateSheet.Icon = null;
            this.btnValidateSheet.Location = new System.Drawing.Point(160, 114);
            this.btnValidateSheet.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnValidateSheet.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnValidateSheet.Name = "btnValidateSheet";
            this.btnValidateSheet.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnValidateSheet.Size = new System.Drawing.Size(155, 36);
            this.btnValidateSheet.TabIndex = 6;
            this.btnValidateSheet.Text = "Validar Planilha";
            this.btnValidateSheet.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnValidateSheet.UseAccentColor = false;
            this.btnValidateSheet.UseVisualStyleBackColor = true;
            this.btnValidateSheet.Click += new System.EventHandler(this.btnValidateSheet_Click);
            // 
            // btnSearchFile
            // 
            this.btnSearchFile.AutoSize = false;
            this.btnSearchFile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSearchFile.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnSearchFile.Depth = 0;
            this.btnSearchFile.Font = new System.Drawing.Font("Rockwell", 50F);
            this.btnSearchFile.HighEmphasis = true;
            this.btnSearchFile.Icon = null;
            this.btnSearchFile.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchFile.Image")));
            this.btnSearchFile.Location = new System.Drawing.Point(51, 64);
            this.btnSearchFile.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSearchFile.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSearchFile.Name = "btnSearchFile";
            this.btnSearchFile.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnSearchFile.Size = new System.Drawing.Size(30, 31);
            this.btnSearchFile.TabIndex = 5;
            this.btnSearchFile.Text = "🔍";
            this.btnSearchFile.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnSearchFile.UseAccentColor = false;
            this.btnSearchFile.UseVisualStyleBackColor = true;
            this.btnSearchFile.Click += new System.EventHandler(this.btnSearchFile_Click);
            // 
            // txtSheetPath
            // 
            this.txtSheetPath.AnimateReadOnly = false;
            this.txtSheetPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSheetPath.Depth = 0;
            this.txtSheetPath.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSheetPath.LeadingIcon = null;
            this.txtSheetPath.Location = new System.Drawing.Point(87, 56);
            this.txtSheetPath.MaxLength = 50;
            this.txtSheetPath.MouseState = MaterialSkin.MouseState.OUT;
            this.txtSheetPath.Multiline = false;
            this.txtSheetPath.Name = "txtSheetPath";
            this.txtSheetPath.Size = new System.Drawing.Size(292, 50);
            this.txtSheetPath.TabIndex = 4;
            this.txtSheetPath.Text = "";
            this.txtSheetPath.TrailingIcon = null;
            // 
            // pgPlanilha
            // 
            this.pgPlanilha.Controls.Add(this.chckWriteEmpty);
            this.pgPlanilha.Controls.Add(this.pictureBox2);
            this.pgPlanilha.Controls.Add(this.progress);
            this.pgPlanilha.Controls.Add(this.lblStartImport);
            this.pgPlanilha.Controls.Add(this.btnImport);
            this.pgPlanilha.Controls.Add(this.lblDataImported);
            this.pgPlanilha.Controls.Add(this.chckCsosnNContr);
            this.pgPlanilha.Controls.Add(this.chckCest);
            this.pgPlanilha.Controls.Add(this.chckCstNContr);
            this.pgPlanilha.Controls.Add(this.chckNcm);
            this.pgPlanilha.Controls.Add(this.chckCsosn);
            this.pgPlanilha.Controls.Add(this.chckCst);
            this.pgPlanilha.Controls.Add(this.chckSt);
            this.pgPlanilha.Location = new System.Drawing.Point(4, 22);
            this.pgPlanilha.Name = "pgPlanilha";
            this.pgPlanilha.Padding = new System.Windows.Forms.Padding(3);
            this.pgPlanilha.Size = new System.Drawing.Size(438, 333);
            this.pgPlanilha.TabIndex = 1;
            this.pgPlanilha.Text = "Importação";
            this.pgPlanilha.UseVisualStyleBackColor = true;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::AtualizaProdutos.Properties.Resources.LogoInside__2_;
            this.pictureBox2.Location = new System.Drawing.Point(331, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(108, 42);
            this.pictureBox2.TabIndex = 12;
            this.pictureBox2.TabStop = false;
            // 
            // progress
            // 
            this.progress.ForeColor = System.Drawing.Color.Cyan;
            this.progress.Location = new System.Drawing.Point(10, 294);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(416, 20);
            this.progress.TabIndex = 11;
            // 
            // lblStartImport
            // 
            this.lblStartImport.Depth = 0;
            this.lblStartImport.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblStartImport.Location = new System.Drawing.Point(64, 265);
            this.lblStartImport.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblStartImport.Name = "lblStartImport";
            this.lblStartImport.Size = new System.Drawing.Size(309, 20);
            this.lblStartImport.TabIndex = 10;
            this.lblStartImport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnImport
            // 
            this.btnImport.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnImport.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnImport.Depth = 0;
            this.btnImport.HighEmphasis = true;
            this.btnImport.Icon = null;
            this.btnImport.Location = new System.Drawing.Point(172, 215);
            this.btnImport.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnImport.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnImport.Name = "btnImport";
            this.btnImport.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnImport.Size = new System.Drawing.Size(95, 36);
            this.btnImport.TabIndex = 8;
            this.btnImport.Text = "Importar";
            this.btnImport.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnImport.UseAccentColor = false;
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // lblDataImported
            // 
            this.lblDataImported.AutoSize = true;
            this.lblDataImported.Depth = 0;
            this.lblDataImported.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDataImported.Location = new System.Drawing.Point(10, 23);
            this.lblDataImported.MouseState = MaterialSkin.MouseState.HOVER;
            this.lblDataImported.Name = "lblDataImported";
            this.lblDataImported.Size = new System.Drawing.Size(198, 19);
            this.lblDataImported.TabIndex = 7;
            this.lblDataImported.Text = "Dados à serem atualizados:";
            // 
            // chckCsosnNContr
            // 
            this.chckCsosnNContr.AutoSize = true;
            this.chckCsosnNContr.Depth = 0;
            this.chckCsosnNContr.Location = new System.Drawing.Point(10, 134);
            this.chckCsosnNContr.Margin = new System.Windows.Forms.Padding(0);
            this.chckCsosnNContr.MouseLocation = new System.Drawing.Point(-1, -1);
            this.chckCsosnNContr.MouseState = MaterialSkin.MouseState.HOVER;
            this.chckCsosnNContr.Name = "chckCsosnNContr";
            this.chckCsosnNContr.ReadOnly = false;
            this.chckCsosnNContr.Ripple = true;
            this.chckCsosnNContr.Size = new System.Drawing.Size(210, 37);
            this.chckCsosnNContr.TabIndex = 6;
            this.chckCsosnNContr.Text = "CSOSN Não Contribuinte";
            this.chckCsosnNContr.UseVisualStyleBackColor = true;
            // 
            // chckCest
            // 
            this.chckCest.AutoSize = true;
            this.chckCest.Depth = 0;
            this.chckCest.Location = new System.Drawing.Point(95, 47);
            this.chckCest.Margin = new System.Windows.Forms.Padding(0);
            this.chckCest.MouseLocation = new System.Drawing.Point(-1, -1);
            this.chckCest.MouseState = MaterialSkin.MouseState.HOVER;
            this.chckCest.Name = "chckCest";
            this.chckCest.ReadOnly = false;
            this.chckCest.Ripple = true;
            this.chckCest.Size = new System.Drawing.Size(74, 37);
            this.chckCest.TabIndex = 5;
            this.chckCest.Text = "CEST";
            this.chckCest.UseVisualStyleBackColor = true;
            // 
            // chckCstNContr
            // 
            this.chckCstNContr.AutoSize = true;
            this.chckCstNContr.Depth = 0;
            this.chckCstNContr.Location = new System.Drawing.Point(173, 91);
            this.chckCstNContr.Margin = new System.Windows.Forms.Padding(0);
            this.chckCstNContr.MouseLocation = new System.Drawing.Point(-1, -1);
            this.chckCstNContr.MouseState = MaterialSkin.MouseState.HOVER;
            this.chckCstNContr.Name = "chckCstNContr";
            this.chckCstNContr.ReadOnly = false;
            this.chckCstNContr.Ripple = true;
            this.chckCstNContr.Size = new System.Drawing.Size(188, 37);
            this.chckCstNContr.TabIndex = 4;
            this.chckCstNContr.Text = "CST Não Contribuinte";
            this.chckCstNContr.UseVisualStyleBackColor = true;
            // 
            // chckNcm
            // 
            this.chckNcm.AutoSize = true;
            this.chckNcm.Depth = 0;
            this.chckNcm.Location = new System.Drawing.Point(10, 47);
            this.chckNcm.Margin = new System.Windows.Forms.Padding(0);
            this.chckNcm.MouseLocation = new System.Drawing.Point(-1, -1);
            this.chckNcm.MouseState = MaterialSkin.MouseState.HOVER;
            this.chckNcm.Name = "chckNcm";
            this.chckNcm.ReadOnly = false;
            this.chckNcm.Ripple = true;
            this.chckNcm.Size = new System.Drawing.Size(70, 37);
            this.chckNcm.TabIndex = 3;
            this.chckNcm.Text = "NCM";
            this.chckNcm.UseVisualStyleBackColor = true;
            // 
            // chckCsosn
            // 
            this.chckCsosn.AutoSize = true;
            this.chckCsosn.Depth = 0;
            this.chckCsosn.Location = new System.Drawing.Point(10, 91);
            this.chckCsosn.Margin = new System.Windows.Forms.Padding(0);
            this.chckCsosn.MouseLocation = new System.Drawing.Point(-1, -1);
            this.chckCsosn.MouseState = MaterialSkin.MouseState.HOVER;
            this.chckCsosn.Name = "chckCsosn";
            this.chckCsosn.ReadOnly = false;
            this.chckCsosn.Ripple = true;
            this.chckCsosn.Size = new System.Drawing.Size(87, 37);
            this.chckCsosn.TabIndex = 2;
            this.chckCsosn.Text = "CSOSN";
            this.chckCsosn.UseVisualStyleBackColor = true;
            // 
            // chckCst
            // 
            this.chckCst.AutoSize = true;
            this.chckCst.Depth = 0;
            this.chckCst.Location = new System.Drawing.Point(95, 91);
            this.chckCst.Margin = new System.Windows.Forms.Padding(0);
            this.chckCst.MouseLocation = new System.Drawing.Point(-1, -1);
            this.chckCst.MouseState = MaterialSkin.MouseState.HOVER;
            this.chckCst.Name = "chckCst";
            this.chckCst.ReadOnly = false;
            this.chckCst.Ripple = true;
            this.chckCst.Size = new System.Drawing.Size(65, 37);
            this.chckCst.TabIndex = 1;
            this.chckCst.Text = "CST";
            this.chckCst.UseVisualStyleBackColor = true;
            // 
            // chckSt
            // 
            this.chckSt.AutoSize = true;
            this.chckSt.Depth = 0;
            this.chckSt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chckSt.Location = new System.Drawing.Point(173, 47);
            this.chckSt.Margin = new System.Windows.Forms.Padding(0);
            this.chckSt.MouseLocation = new System.Drawing.Point(-1, -1);
            this.chckSt.MouseState = MaterialSkin.MouseState.HOVER;
            this.chckSt.Name = "chckSt";
            this.chckSt.ReadOnly = false;
            this.chckSt.Ripple = true;
            this.chckSt.Size = new System.Drawing.Size(167, 37);
            this.chckSt.TabIndex = 0;
            this.chckSt.Text = "SituaçãoTributária";
            this.chckSt.UseVisualStyleBackColor = true;
            // 
            // chckWriteEmpty
            // 
            this.chckWriteEmpty.AccessibleDescription = "";
            this.chckWriteEmpty.AutoSize = true;
            this.chckWriteEmpty.Depth = 0;
            this.chckWriteEmpty.Location = new System.Drawing.Point(285, 171);
            this.chckWriteEmpty.Margin = new System.Windows.Forms.Padding(0);
            this.chckWriteEmpty.MouseLocation = new System.Drawing.Point(-1, -1);
            this.chckWriteEmpty.MouseState = MaterialSkin.MouseState.HOVER;
            this.chckWriteEmpty.Name = "chckWriteEmpty";
            this.chckWriteEmpty.ReadOnly = false;
            this.chckWriteEmpty.Ripple = true;
            this.chckWriteEmpty.Size = new System.Drawing.Size(141, 37);
            this.chckWriteEmpty.TabIndex = 13;
            this.chckWriteEmpty.Tag = "";
            this.chckWriteEmpty.Text = "Permite Vazios";
            this.chckWriteEmpty.UseVisualStyleBackColor = true;
            // 
            // Home
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(452, 417);
            this.Controls.Add(this.tabControlador);
            this.DrawerTabControl = this.tabControlador;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Home";
            this.Padding = new System.Windows.Forms.Padding(3, 55, 3, 3);
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AtualizaProdutos";
            this.tabControlador.ResumeLayout(false);
            this.pgDbConnection.ResumeLayout(false);
            this.pgDbConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pgExcelConnection.ResumeLayout(false);
            this.pgExcelConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pgPlanilha.ResumeLayout(false);
            this.pgPlanilha.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MaterialSkin.Controls.MaterialTabControl tabControlador;
        private System.Windows.Forms.TabPage pgDbConnection;
        private System.Windows.Forms.TabPage pgPlanilha;
        private MaterialSkin.Controls.MaterialLabel lblServer;
        private MaterialSkin.Controls.MaterialTextBox txtServer;
        private MaterialSkin.Controls.MaterialTextBox txtUser;
        private MaterialSkin.Controls.MaterialLabel lblUser;
        private MaterialSkin.Controls.MaterialTextBox txtDatabase;
        private MaterialSkin.Controls.MaterialLabel lblDataBase;
        private MaterialSkin.Controls.MaterialLabel lblPassword;
        private MaterialSkin.Controls.MaterialTextBox txtPassword;
        private MaterialSkin.Controls.MaterialButton btnTest;
        private System.Windows.Forms.TabPage pgExcelConnection;
        private MaterialSkin.Controls.MaterialButton btnSearchFile;
        private MaterialSkin.Controls.MaterialTextBox txtSheetPath;
        private MaterialSkin.Controls.MaterialLabel lblRows;
        private MaterialSkin.Controls.MaterialLabel lblCount;
        private MaterialSkin.Controls.MaterialButton btnValidateSheet;
        private MaterialSkin.Controls.MaterialCheckbox chckCsosnNContr;
        private MaterialSkin.Controls.MaterialCheckbox chckCest;
        private MaterialSkin.Controls.MaterialCheckbox chckCstNContr;
        private MaterialSkin.Controls.MaterialCheckbox chckNcm;
        private MaterialSkin.Controls.MaterialCheckbox chckCsosn;
        private MaterialSkin.Controls.MaterialCheckbox chckCst;
        private MaterialSkin.Controls.MaterialCheckbox chckSt;
        private MaterialSkin.Controls.MaterialLabel lblDataImported;
        private MaterialSkin.Controls.MaterialLabel lblStatsSqlConnection;
        private MaterialSkin.Controls.MaterialLabel lblStatConnectionExcel;
        private MaterialSkin.Controls.MaterialButton btnImport;
        public MaterialSkin.Controls.MaterialLabel lblStartImport;
        public System.Windows.Forms.ProgressBar progress;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private MaterialSkin.Controls.MaterialCheckbox chckWriteEmpty;
    }
}
