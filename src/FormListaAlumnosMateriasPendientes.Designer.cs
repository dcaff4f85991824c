namespace ListaAlumnosYsusMateriasPendientes
{
    partial class FormListaAlumnosMateriasPendientes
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormListaAlumnosMateriasPendientes));
            this.Impresion_AlumnosYsusMateriasPendientesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.escolarDataSet = new ListaAlumnosYsusMateriasPendientes.escolarDataSet();
            this.impresionAlumnosYsusMateriasPendientesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.impresion_AlumnosYsusMateriasPendientesTableAdapter = new ListaAlumnosYsusMateriasPendientes.escolarDataSetTableAdapters.Impresion_AlumnosYsusMateriasPendientesTableAdapter();
            this.reportViewerLista = new Microsoft.Reporting.WinForms.ReportViewer();
            this.buttonGenerar = new System.Windows.Forms.Button();
            this.labelTitulo = new System.Windows.Forms.Label();
            this.timerInicia = new System.Windows.Forms.Timer(this.components);
            this.comboBoxCarrera = new System.Windows.Forms.ComboBox();
            this.textBoxCarrera = new System.Windows.Forms.TextBox();
            this.textBoxGeneracionIni = new System.Windows.Forms.TextBox();
            this.comboBoxGeneracionIni = new System.Windows.Forms.ComboBox();
            this.textBoxGeneracionFin = new System.Windows.Forms.TextBox();
            this.comboBoxGeneracionFin = new System.Windows.Forms.ComboBox();
            this.textBoxEstatus = new System.Windows.Forms.TextBox();
            this.comboBoxEstatus = new System.Windows.Forms.ComboBox();
            this.labelCarrera = new System.Windows.Forms.Label();
            this.labelGeneracionIni = new System.Windows.Forms.Label();
            this.labelEstatus = new System.Windows.Forms.Label();
            this.labelGeneracionFin = new System.Windows.Forms.Label();
            this.pictureBoxEspera = new System.Windows.Forms.PictureBox();
            this.dataGridViewOpcionesBusqueda = new System.Windows.Forms.DataGridView();
            this.busqueda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBoxMateria = new System.Windows.Forms.TextBox();
            this.labelMateria = new System.Windows.Forms.Label();
            this.timerDibujaBusqueda = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.Impresion_AlumnosYsusMateriasPendientesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.escolarDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.impresionAlumnosYsusMateriasPendientesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEspera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOpcionesBusqueda)).BeginInit();
            this.SuspendLayout();
            // 
            // Impresion_AlumnosYsusMateriasPendientesBindingSource
            // 
            this.Impresion_AlumnosYsusMateriasPendientesBindingSource.DataMember = "Impresion_AlumnosYsusMateriasPendientes";
            this.Impresion_AlumnosYsusMateriasPendientesBindingSource.DataSource = this.escolarDataSet;
            // 
            // escolarDataSet
            // 
            this.escolarDataSet.DataSetName = "escolarDataSet";
            this.escolarDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // impresionAlumnosYsusMateriasPendientesBindingSource
            // 
            this.impresionAlumnosYsusMateriasPendientesBindingSource.DataMember = "Impresion_AlumnosYsusMateriasPendientes";
            this.impresionAlumnosYsusMateriasPendientesBindingSource.DataSource = this.escolarDataSet;
            // 
            // impresion_AlumnosYsusMateriasPendientesTableAdapter
            // 
            this.impresion_AlumnosYsusMateriasPendientesTableAdapter.ClearBeforeFill = true;
            // 
            // reportViewerLista
            // 
            reportDataSource1.Name = "DataSet1";
            reportDataSource1.Value = this.Impresion_AlumnosYsusMateriasPendientesBindingSource;
            this.reportViewerLista.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewerLista.LocalReport.ReportEmbeddedResource = "ListaAlumnosYsusMateriasPendientes.ReportListaAlumnosMateriasPendientes.rdlc";
            this.reportViewerLista.Location = new System.Drawing.Point(14, 107);
            this.reportViewerLista.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.reportViewerLista.Name = "reportViewerLista";
            this.reportViewerLista.Size = new System.Drawing.Size(1168, 702);
            this.reportViewerLista.TabIndex = 0;
            // 
            // buttonGenerar
            // 
            this.buttonGenerar.Location = new System.Drawing.Point(1098, 69);
            this.buttonGenerar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonGenerar.Name = "buttonGenerar";
            this.buttonGenerar.Size = new System.Drawing.Size(77, 24);
            this.buttonGenerar.TabIndex = 1;
            this.buttonGenerar.TabStop = false;
            this.buttonGenerar.Text = "Generar";
            this.buttonGenerar.UseVisualStyleBackColor = true;
            this.buttonGenerar.Click += new System.EventHandler(this.buttonGenerar_Click);
            this.buttonGenerar.Enter += new System.EventHandler(this.buttonGenerar_Enter);
            // 
            // labelTitulo
            // 
            this.labelTitulo.AutoSize = true;
            this.labelTitulo.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitulo.Location = new System.Drawing.Point(255, 10);
            this.labelTitulo.Name = "labelTitulo";
            this.labelTitulo.Size = new System.Drawing.Size(702, 32);
            this.labelTitulo.TabIndex = 2;
            this.labelTitulo.Text = "LISTA DE ALUMNOS Y SUS MATERIAS PENDIENTES";
            // 
            // timerInicia
            // 
            this.timerInicia.Interval = 15;
            this.timerInicia.Tick += new System.EventHandler(this.timerInicia_Tick);
            // 
            // comboBoxCarrera
            // 
            this.comboBoxCarrera.BackColor = System.Drawing.Color.White;
            this.comboBoxCarrera.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxCarrera.ForeColor = System.Drawing.Color.Black;
            this.comboBoxCarrera.FormattingEnabled = true;
            this.comboBoxCarrera.Location = new System.Drawing.Point(351, 71);
            this.comboBoxCarrera.Name = "comboBoxCarrera";
            this.comboBoxCarrera.Size = new System.Drawing.Size(123, 22);
            this.comboBoxCarrera.TabIndex = 4;
            this.comboBoxCarrera.TabStop = false;
            this.comboBoxCarrera.SelectedIndexChanged += new System.EventHandler(this.comboBoxCarrera_SelectedIndexChanged);
            // 
            // textBoxCarrera
            // 
            this.textBoxCarrera.BackColor = System.Drawing.Color.White;
            this.textBoxCarrera.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBoxCarrera.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxCarrera.ForeColor = System.Drawing.Color.Black;
            this.textBoxCarrera.Location = new System.Drawing.Point(351, 71);
            this.textBoxCarrera.Name = "textBoxCarrera";
            this.textBoxCarrera.ReadOnly = true;
            this.textBoxCarrera.Size = new System.Drawing.Size(106, 21);
            this.textBoxCarrera.TabIndex = 5;
            this.textBoxCarrera.TabStop = false;
            this.textBoxCarrera.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxCarrera.Enter += new System.EventHandler(this.textBoxCarrera_Enter);
            // 
            // textBoxGeneracionIni
            // 
            this.textBoxGeneracionIni.BackColor = System.Drawing.Color.White;
            this.textBoxGeneracionIni.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBoxGeneracionIni.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxGeneracionIni.ForeColor = System.Drawing.Color.Black;
            this.textBoxGeneracionIni.Location = new System.Drawing.Point(546, 71);
            this.textBoxGeneracionIni.Name = "textBoxGeneracionIni";
            this.textBoxGeneracionIni.ReadOnly = true;
            this.textBoxGeneracionIni.Size = new System.Drawing.Size(49, 21);
            this.textBoxGeneracionIni.TabIndex = 7;
            this.textBoxGeneracionIni.TabStop = false;
            this.textBoxGeneracionIni.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxGeneracionIni.Enter += new System.EventHandler(this.textBoxGeneracionIni_Enter);
            // 
            // comboBoxGeneracionIni
            // 
            this.comboBoxGeneracionIni.BackColor = System.Drawing.Color.White;
            this.comboBoxGeneracionIni.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxGeneracionIni.ForeColor = System.Drawing.Color.Black;
            this.comboBoxGeneracionIni.FormattingEnabled = true;
            this.comboBoxGeneracionIni.IntegralHeight = false;
            this.comboBoxGeneracionIni.Location = new System.Drawing.Point(546, 71);
            this.comboBoxGeneracionIni.Name = "comboBoxGeneracionIni";
            this.comboBoxGeneracionIni.Size = new System.Drawing.Size(66, 22);
            this.comboBoxGeneracionIni.TabIndex = 6;
            this.comboBoxGeneracionIni.TabStop = false;
            this.comboBoxGeneracionIni.SelectedIndexChanged += new System.EventHandler(this.comboBoxGeneracionIni_SelectedIndexChanged);
            // 
            // textBoxGeneracionFin
            // 
            this.textBoxGeneracionFin.BackColor = System.Drawing.Color.White;
            this.textBoxGeneracionFin.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBoxGeneracionFin.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxGeneracionFin.ForeColor = System.Drawing.Color.Black;
            this.textBoxGeneracionFin.Location = new System.Drawing.Point(684, 71);
            this.textBoxGeneracionFin.Name = "textBoxGeneracionFin";
            this.textBoxGeneracionFin.ReadOnly = true;
            this.textBoxGeneracionFin.Size = new System.Drawing.Size(49, 21);
            this.textBoxGeneracionFin.TabIndex = 9;
            this.textBoxGeneracionFin.TabStop = false;
            this.textBoxGeneracionFin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxGeneracionFin.Enter += new System.EventHandler(this.textBoxGeneracionFin_Enter);
            // 
            // comboBoxGeneracionFin
            // 
            this.comboBoxGeneracionFin.BackColor = System.Drawing.Color.White;
            this.comboBoxGeneracionFin.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxGeneracionFin.ForeColor = System.Drawing.Color.Black;
            this.comboBoxGeneracionFin.FormattingEnabled = true;
            this.comboBoxGeneracionFin.Location = new System.Drawing.Point(684, 71);
            this.comboBoxGeneracionFin.Name = "comboBoxGeneracionFin";
            this.comboBoxGeneracionFin.Size = new System.Drawing.Size(66, 22);
            this.comboBoxGeneracionFin.TabIndex = 8;
            this.comboBoxGeneracionFin.TabStop = false;
            this.comboBoxGeneracionFin.SelectedIndexChanged += new System.EventHandler(this.comboBoxGeneracionFin_SelectedIndexChanged);
            // 
            // textBoxEstatus
            // 
            this.textBoxEstatus.BackColor = System.Drawing.Color.White;
            this.textBoxEstatus.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBoxEstatus.Font = new System.Drawing.Font("Arial", 9F);
            this.textBoxEstatus.ForeColor = System.Drawing.Color.Black;
            this.textBoxEstatus.Location = new System.Drawing.Point(854, 71);
            this.textBoxEstatus.Name = "textBoxEstatus";
            this.textBoxEstatus.ReadOnly = true;
            this.textBoxEstatus.Size = new System.Drawing.Size(215, 21);
            this.textBoxEstatus.TabIndex = 11;
            this.textBoxEstatus.TabStop = false;
            this.textBoxEstatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxEstatus.Enter += new System.EventHandler(this.textBoxEstatus_Enter);
            // 
            // comboBoxEstatus
            // 
            this.comboBoxEstatus.BackColor = System.Drawing.Color.White;
            this.comboBoxEstatus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEstatus.ForeColor = System.Drawing.Color.Black;
            this.comboBoxEstatus.FormattingEnabled = true;
            this.comboBoxEstatus.Location = new System.Drawing.Point(854, 71);
            this.comboBoxEstatus.Name = "comboBoxEstatus";
            this.comboBoxEstatus.Size = new System.Drawing.Size(232, 22);
            this.comboBoxEstatus.TabIndex = 10;
            this.comboBoxEstatus.TabStop = false;
            this.comboBoxEstatus.SelectedIndexChanged += new System.EventHandler(this.comboBoxEstatus_SelectedIndexChanged);
            // 
            // labelCarrera
            // 
            this.labelCarrera.AutoSize = true;
            this.labelCarrera.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCarrera.Location = new System.Drawing.Point(294, 75);
            this.labelCarrera.Name = "labelCarrera";
            this.labelCarrera.Size = new System.Drawing.Size(57, 14);
            this.labelCarrera.TabIndex = 12;
            this.labelCarrera.Text = "CARRERA";
            // 
            // labelGeneracionIni
            // 
            this.labelGeneracionIni.AutoSize = true;
            this.labelGeneracionIni.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGeneracionIni.Location = new System.Drawing.Point(477, 75);
            this.labelGeneracionIni.Name = "labelGeneracionIni";
            this.labelGeneracionIni.Size = new System.Drawing.Size(68, 14);
            this.labelGeneracionIni.TabIndex = 13;
            this.labelGeneracionIni.Text = "GEN. INICIAL";
            // 
            // labelEstatus
            // 
            this.labelEstatus.AutoSize = true;
            this.labelEstatus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEstatus.Location = new System.Drawing.Point(755, 75);
            this.labelEstatus.Name = "labelEstatus";
            this.labelEstatus.Size = new System.Drawing.Size(96, 14);
            this.labelEstatus.TabIndex = 14;
            this.labelEstatus.Text = "ESTATUS ACTUAL";
            // 
            // labelGeneracionFin
            // 
            this.labelGeneracionFin.AutoSize = true;
            this.labelGeneracionFin.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGeneracionFin.Location = new System.Drawing.Point(618, 75);
            this.labelGeneracionFin.Name = "labelGeneracionFin";
            this.labelGeneracionFin.Size = new System.Drawing.Size(63, 14);
            this.labelGeneracionFin.TabIndex = 16;
            this.labelGeneracionFin.Text = "GEN. FINAL";
            // 
            // pictureBoxEspera
            // 
            this.pictureBoxEspera.BackColor = System.Drawing.Color.White;
            this.pictureBoxEspera.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxEspera.Location = new System.Drawing.Point(14, 133);
            this.pictureBoxEspera.Name = "pictureBoxEspera";
            this.pictureBoxEspera.Size = new System.Drawing.Size(100, 50);
            this.pictureBoxEspera.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxEspera.TabIndex = 3;
            this.pictureBoxEspera.TabStop = false;
            // 
            // dataGridViewOpcionesBusqueda
            // 
            this.dataGridViewOpcionesBusqueda.AllowDrop = true;
            this.dataGridViewOpcionesBusqueda.AllowUserToAddRows = false;
            this.dataGridViewOpcionesBusqueda.AllowUserToDeleteRows = false;
            this.dataGridViewOpcionesBusqueda.AllowUserToOrderColumns = true;
            this.dataGridViewOpcionesBusqueda.AllowUserToResizeColumns = false;
            this.dataGridViewOpcionesBusqueda.AllowUserToResizeRows = false;
            this.dataGridViewOpcionesBusqueda.BackgroundColor = System.Drawing.Color.MintCream;
            this.dataGridViewOpcionesBusqueda.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewOpcionesBusqueda.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewOpcionesBusqueda.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewOpcionesBusqueda.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewOpcionesBusqueda.ColumnHeadersVisible = false;
            this.dataGridViewOpcionesBusqueda.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.busqueda});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.MintCream;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.MintCream;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewOpcionesBusqueda.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewOpcionesBusqueda.Location = new System.Drawing.Point(1, -2);
            this.dataGridViewOpcionesBusqueda.MultiSelect = false;
            this.dataGridViewOpcionesBusqueda.Name = "dataGridViewOpcionesBusqueda";
            this.dataGridViewOpcionesBusqueda.ReadOnly = true;
            this.dataGridViewOpcionesBusqueda.RowHeadersVisible = false;
            this.dataGridViewOpcionesBusqueda.Size = new System.Drawing.Size(400, 35);
            this.dataGridViewOpcionesBusqueda.TabIndex = 46;
            this.dataGridViewOpcionesBusqueda.TabStop = false;
            this.dataGridViewOpcionesBusqueda.Visible = false;
            this.dataGridViewOpcionesBusqueda.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewOpcionesBusqueda_CellClick);
            this.dataGridViewOpcionesBusqueda.SelectionChanged += new System.EventHandler(this.dataGridViewOpcionesBusqueda_SelectionChanged);
            this.dataGridViewOpcionesBusqueda.Enter += new System.EventHandler(this.dataGridViewOpcionesBusqueda_Enter);
            this.dataGridViewOpcionesBusqueda.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewOpcionesBusqueda_KeyDown);
            this.dataGridViewOpcionesBusqueda.Leave += new System.EventHandler(this.dataGridViewOpcionesBusqueda_Leave);
            // 
            // busqueda
            // 
            this.busqueda.HeaderText = "busqueda";
            this.busqueda.Name = "busqueda";
            this.busqueda.ReadOnly = true;
            this.busqueda.Width = 380;
            // 
            // textBoxMateria
            // 
            this.textBoxMateria.BackColor = System.Drawing.Color.White;
            this.textBoxMateria.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxMateria.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMateria.ForeColor = System.Drawing.Color.Black;
            this.textBoxMateria.Location = new System.Drawing.Point(70, 71);
            this.textBoxMateria.Name = "textBoxMateria";
            this.textBoxMateria.Size = new System.Drawing.Size(220, 21);
            this.textBoxMateria.TabIndex = 47;
            this.textBoxMateria.TextChanged += new System.EventHandler(this.textBoxMateria_TextChanged);
            this.textBoxMateria.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxMateria_KeyDown);
            this.textBoxMateria.Leave += new System.EventHandler(this.textBoxMateria_Leave);
            // 
            // labelMateria
            // 
            this.labelMateria.AutoSize = true;
            this.labelMateria.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMateria.Location = new System.Drawing.Point(16, 74);
            this.labelMateria.Name = "labelMateria";
            this.labelMateria.Size = new System.Drawing.Size(51, 14);
            this.labelMateria.TabIndex = 48;
            this.labelMateria.Text = "MATERIA";
            // 
            // timerDibujaBusqueda
            // 
            this.timerDibujaBusqueda.Interval = 30;
            this.timerDibujaBusqueda.Tick += new System.EventHandler(this.timerDibujaBusqueda_Tick);
            // 
            // FormListaAlumnosMateriasPendientes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(224)))), ((int)(((byte)(235)))));
            this.ClientSize = new System.Drawing.Size(1194, 822);
            this.Controls.Add(this.dataGridViewOpcionesBusqueda);
            this.Controls.Add(this.labelMateria);
            this.Controls.Add(this.textBoxMateria);
            this.Controls.Add(this.labelGeneracionFin);
            this.Controls.Add(this.labelEstatus);
            this.Controls.Add(this.labelGeneracionIni);
            this.Controls.Add(this.labelCarrera);
            this.Controls.Add(this.textBoxEstatus);
            this.Controls.Add(this.comboBoxEstatus);
            this.Controls.Add(this.textBoxGeneracionFin);
            this.Controls.Add(this.comboBoxGeneracionFin);
            this.Controls.Add(this.textBoxGeneracionIni);
            this.Controls.Add(this.comboBoxGeneracionIni);
            this.Controls.Add(this.textBoxCarrera);
            this.Controls.Add(this.comboBoxCarrera);
            this.Controls.Add(this.pictureBoxEspera);
            this.Controls.Add(this.labelTitulo);
            this.Controls.Add(this.buttonGenerar);
            this.Controls.Add(this.reportViewerLista);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormListaAlumnosMateriasPendientes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " ";
            this.Load += new System.EventHandler(this.FormListaAlumnosMateriasPendientes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Impresion_AlumnosYsusMateriasPendientesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.escolarDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.impresionAlumnosYsusMateriasPendientesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEspera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOpcionesBusqueda)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private escolarDataSet escolarDataSet;
        private System.Windows.Forms.BindingSource impresionAlumnosYsusMateriasPendientesBindingSource;
        private ListaAlumnosYsusMateriasPendientes.escolarDataSetTableAdapters.Impresion_AlumnosYsusMateriasPendientesTableAdapter impresion_AlumnosYsusMateriasPendientesTableAdapter;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewerLista;
        private System.Windows.Forms.BindingSource Impresion_AlumnosYsusMateriasPendientesBindingSource;
        private System.Windows.Forms.Button buttonGenerar;
        private System.Windows.Forms.Label labelTitulo;
        private System.Windows.Forms.PictureBox pictureBoxEspera;
        private System.Windows.Forms.Timer timerInicia;
        private System.Windows.Forms.ComboBox comboBoxCarrera;
        private System.Windows.Forms.TextBox textBoxCarrera;
        private System.Windows.Forms.TextBox textBoxGeneracionIni;
        private System.Windows.Forms.ComboBox comboBoxGeneracionIni;
        private System.Windows.Forms.TextBox textBoxGeneracionFin;
        private System.Windows.Forms.ComboBox comboBoxGeneracionFin;
        private System.Windows.Forms.TextBox textBoxEstatus;
        private System.Windows.Forms.ComboBox comboBoxEstatus;
        private System.Windows.Forms.Label labelCarrera;
        private System.Windows.Forms.Label labelGeneracionIni;
        private System.Windows.Forms.Label labelEstatus;
        private System.Windows.Forms.Label labelGeneracionFin;
        private System.Windows.Forms.DataGridView dataGridViewOpcionesBusqueda;
        private System.Windows.Forms.DataGridViewTextBoxColumn busqueda;
        private System.Windows.Forms.TextBox textBoxMateria;
        private System.Windows.Forms.Label labelMateria;
        private System.Windows.Forms.Timer timerDibujaBusqueda;
    }
}
