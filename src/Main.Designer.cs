namespace FieldCalc01 {
    partial class Main {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutLeft = new System.Windows.Forms.TableLayoutPanel();
            this.PlotISODirectional = new System.Windows.Forms.Button();
            this.PlotDirectional = new System.Windows.Forms.Button();
            this.CalcVectors = new System.Windows.Forms.Button();
            this.PlotIsoLines = new System.Windows.Forms.Button();
            this.CreateDrawing = new System.Windows.Forms.Button();
            this.OpenFileButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.DrawUndo = new System.Windows.Forms.Button();
            this.DrawUp = new System.Windows.Forms.Button();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.DrawUpperRight = new System.Windows.Forms.Button();
            this.DrawUpperLeft = new System.Windows.Forms.Button();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.DrawRight = new System.Windows.Forms.Button();
            this.DrawLeft = new System.Windows.Forms.Button();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.DrawLowerRight = new System.Windows.Forms.Button();
            this.DrawLowerLeft = new System.Windows.Forms.Button();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.DrawDown = new System.Windows.Forms.Button();
            this.DrawBackGround = new System.Windows.Forms.Button();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.DrawSouth = new System.Windows.Forms.Button();
            this.DrawNorth = new System.Windows.Forms.Button();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.DrawDisc = new System.Windows.Forms.Button();
            this.DrawSquare = new System.Windows.Forms.Button();
            this.tableLayoutRight = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tracknumber = new System.Windows.Forms.TrackBar();
            this.labelNumPotLines = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.trackwidth = new System.Windows.Forms.TrackBar();
            this.labelPotWidth = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.DiscSize = new System.Windows.Forms.TrackBar();
            this.labelSizeOfDisc = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.GridSize = new System.Windows.Forms.TrackBar();
            this.labelGridSize = new System.Windows.Forms.Label();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.SqaureSize = new System.Windows.Forms.TrackBar();
            this.labelSquareSize = new System.Windows.Forms.Label();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.MagnetDistance = new System.Windows.Forms.TrackBar();
            this.labelMagnetDistance = new System.Windows.Forms.Label();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxXY = new System.Windows.Forms.TextBox();
            this.labelXY = new System.Windows.Forms.Label();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.labelDiag_I = new System.Windows.Forms.Label();
            this.labelDiag_J = new System.Windows.Forms.Label();
            this.labelDiag_K = new System.Windows.Forms.Label();
            this.labelDiag_Time = new System.Windows.Forms.Label();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.ExportDataButton = new System.Windows.Forms.Button();
            this.ImportDataButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.AddDataButton = new System.Windows.Forms.Button();
            this.ThreadNumber = new System.Windows.Forms.ComboBox();
            this.PictureBoxZoom = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            this.DataClear = new System.Windows.Forms.Button();
            this.SaveImagesButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
            this.ExitAppButton = new System.Windows.Forms.Button();
            this.Enter3dFormButton = new System.Windows.Forms.Button();
            this.viewer = new System.Windows.Forms.PictureBox();
            this.ProcessingTimer = new System.Windows.Forms.Timer(this.components);
            this.ProcessingBackGroundThread = new System.ComponentModel.BackgroundWorker();
            this.tableLayoutLeft.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutRight.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tracknumber)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackwidth)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DiscSize)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridSize)).BeginInit();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SqaureSize)).BeginInit();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MagnetDistance)).BeginInit();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel16.SuspendLayout();
            this.tableLayoutPanel17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxZoom)).BeginInit();
            this.tableLayoutPanel18.SuspendLayout();
            this.tableLayoutPanel19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewer)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutLeft
            // 
            this.tableLayoutLeft.ColumnCount = 1;
            this.tableLayoutLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutLeft.Controls.Add(this.PlotISODirectional, 0, 5);
            this.tableLayoutLeft.Controls.Add(this.PlotDirectional, 0, 4);
            this.tableLayoutLeft.Controls.Add(this.CalcVectors, 0, 2);
            this.tableLayoutLeft.Controls.Add(this.PlotIsoLines, 0, 3);
            this.tableLayoutLeft.Controls.Add(this.CreateDrawing, 0, 1);
            this.tableLayoutLeft.Controls.Add(this.OpenFileButton, 0, 0);
            this.tableLayoutLeft.Controls.Add(this.tableLayoutPanel11, 0, 8);
            this.tableLayoutLeft.Controls.Add(this.tableLayoutPanel12, 0, 9);
            this.tableLayoutLeft.Controls.Add(this.tableLayoutPanel13, 0, 10);
            this.tableLayoutLeft.Controls.Add(this.tableLayoutPanel14, 0, 11);
            this.tableLayoutLeft.Controls.Add(this.tableLayoutPanel15, 0, 12);
            this.tableLayoutLeft.Controls.Add(this.tableLayoutPanel10, 0, 7);
            this.tableLayoutLeft.Controls.Add(this.tableLayoutPanel9, 0, 6);
            this.tableLayoutLeft.Location = new System.Drawing.Point(0, 1);
            this.tableLayoutLeft.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.tableLayoutLeft.Name = "tableLayoutLeft";
            this.tableLayoutLeft.RowCount = 13;
            this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutLeft.Size = new System.Drawing.Size(128, 857);
            this.tableLayoutLeft.TabIndex = 0;
            // 
            // PlotISODirectional
            // 
            this.PlotISODirectional.BackColor = System.Drawing.SystemColors.Control;
            this.PlotISODirectional.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PlotISODirectional.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PlotISODirectional.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PlotISODirectional.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PlotISODirectional.Location = new System.Drawing.Point(1, 326);
            this.PlotISODirectional.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.PlotISODirectional.Name = "PlotISODirectional";
            this.PlotISODirectional.Size = new System.Drawing.Size(126, 63);
            this.PlotISODirectional.TabIndex = 7;
            this.PlotISODirectional.Text = "Show Iso && Directional";
            this.PlotISODirectional.UseVisualStyleBackColor = false;
            this.PlotISODirectional.Click += new System.EventHandler(this.PlotCombo);
            // 
            // PlotDirectional
            // 
            this.PlotDirectional.BackColor = System.Drawing.SystemColors.Control;
            this.PlotDirectional.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PlotDirectional.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PlotDirectional.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PlotDirectional.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PlotDirectional.Location = new System.Drawing.Point(1, 261);
            this.PlotDirectional.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.PlotDirectional.Name = "PlotDirectional";
            this.PlotDirectional.Size = new System.Drawing.Size(126, 63);
            this.PlotDirectional.TabIndex = 5;
            this.PlotDirectional.Text = "Plot Directional Vectors";
            this.PlotDirectional.UseVisualStyleBackColor = false;
            this.PlotDirectional.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GenerateStandardVector_Event);
            // 
            // CalcVectors
            // 
            this.CalcVectors.BackColor = System.Drawing.SystemColors.Control;
            this.CalcVectors.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CalcVectors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CalcVectors.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CalcVectors.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalcVectors.Location = new System.Drawing.Point(1, 131);
            this.CalcVectors.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.CalcVectors.Name = "CalcVectors";
            this.CalcVectors.Size = new System.Drawing.Size(126, 63);
            this.CalcVectors.TabIndex = 4;
            this.CalcVectors.Text = "Calculate Vector Field";
            this.CalcVectors.UseVisualStyleBackColor = false;
            this.CalcVectors.Click += new System.EventHandler(this.CalculateField);
            // 
            // PlotIsoLines
            // 
            this.PlotIsoLines.BackColor = System.Drawing.SystemColors.Control;
            this.PlotIsoLines.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PlotIsoLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PlotIsoLines.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PlotIsoLines.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PlotIsoLines.Location = new System.Drawing.Point(1, 196);
            this.PlotIsoLines.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.PlotIsoLines.Name = "PlotIsoLines";
            this.PlotIsoLines.Size = new System.Drawing.Size(126, 63);
            this.PlotIsoLines.TabIndex = 3;
            this.PlotIsoLines.Text = "Plot Iso Potential Lines";
            this.PlotIsoLines.UseVisualStyleBackColor = false;
            this.PlotIsoLines.MouseDown += new System.Windows.Forms.MouseEventHandler(this.isopotential_event);
            // 
            // CreateDrawing
            // 
            this.CreateDrawing.BackColor = System.Drawing.SystemColors.Control;
            this.CreateDrawing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CreateDrawing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CreateDrawing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CreateDrawing.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CreateDrawing.Location = new System.Drawing.Point(1, 66);
            this.CreateDrawing.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.CreateDrawing.Name = "CreateDrawing";
            this.CreateDrawing.Size = new System.Drawing.Size(126, 63);
            this.CreateDrawing.TabIndex = 2;
            this.CreateDrawing.Text = "Create Drawing";
            this.CreateDrawing.UseVisualStyleBackColor = false;
            this.CreateDrawing.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CreateFile_Event);
            // 
            // OpenFileButton
            // 
            this.OpenFileButton.BackColor = System.Drawing.SystemColors.Control;
            this.OpenFileButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.OpenFileButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OpenFileButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OpenFileButton.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OpenFileButton.Location = new System.Drawing.Point(1, 1);
            this.OpenFileButton.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.OpenFileButton.Name = "OpenFileButton";
            this.OpenFileButton.Size = new System.Drawing.Size(126, 63);
            this.OpenFileButton.TabIndex = 0;
            this.OpenFileButton.Text = "Open ";
            this.OpenFileButton.UseVisualStyleBackColor = false;
            this.OpenFileButton.Click += new System.EventHandler(this.OpenFile);
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 1;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.Controls.Add(this.DrawUndo, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.DrawUp, 0, 1);
            this.tableLayoutPanel11.Location = new System.Drawing.Point(3, 523);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 2;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(122, 59);
            this.tableLayoutPanel11.TabIndex = 16;
            // 
            // DrawUndo
            // 
            this.DrawUndo.BackColor = System.Drawing.SystemColors.Control;
            this.DrawUndo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DrawUndo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DrawUndo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DrawUndo.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DrawUndo.Location = new System.Drawing.Point(1, 1);
            this.DrawUndo.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.DrawUndo.Name = "DrawUndo";
            this.DrawUndo.Size = new System.Drawing.Size(120, 27);
            this.DrawUndo.TabIndex = 0;
            this.DrawUndo.Text = "Undo Drawing";
            this.DrawUndo.UseVisualStyleBackColor = false;
            this.DrawUndo.Click += new System.EventHandler(this.DrawUndo_Event);
            // 
            // DrawUp
            // 
            this.DrawUp.BackColor = System.Drawing.SystemColors.Control;
            this.DrawUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DrawUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DrawUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DrawUp.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DrawUp.Location = new System.Drawing.Point(1, 30);
            this.DrawUp.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.DrawUp.Name = "DrawUp";
            this.DrawUp.Size = new System.Drawing.Size(120, 28);
            this.DrawUp.TabIndex = 1;
            this.DrawUp.Text = "Up ";
            this.DrawUp.UseVisualStyleBackColor = false;
            this.DrawUp.Click += new System.EventHandler(this.DrawUp_Event);
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.ColumnCount = 2;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel12.Controls.Add(this.DrawUpperRight, 1, 0);
            this.tableLayoutPanel12.Controls.Add(this.DrawUpperLeft, 0, 0);
            this.tableLayoutPanel12.Location = new System.Drawing.Point(3, 588);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 1;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanel12.Size = new System.Drawing.Size(122, 59);
            this.tableLayoutPanel12.TabIndex = 17;
            // 
            // DrawUpperRight
            // 
            this.DrawUpperRight.BackColor = System.Drawing.SystemColors.Control;
            this.DrawUpperRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DrawUpperRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DrawUpperRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DrawUpperRight.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DrawUpperRight.Location = new System.Drawing.Point(62, 1);
            this.DrawUpperRight.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.DrawUpperRight.Name = "DrawUpperRight";
            this.DrawUpperRight.Size = new System.Drawing.Size(59, 57);
            this.DrawUpperRight.TabIndex = 0;
            this.DrawUpperRight.Text = "Upper Right";
            this.DrawUpperRight.UseVisualStyleBackColor = false;
            this.DrawUpperRight.Click += new System.EventHandler(this.DrawUpperRight_Event);
            // 
            // DrawUpperLeft
            // 
            this.DrawUpperLeft.BackColor = System.Drawing.SystemColors.Control;
            this.DrawUpperLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DrawUpperLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DrawUpperLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DrawUpperLeft.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DrawUpperLeft.Location = new System.Drawing.Point(1, 1);
            this.DrawUpperLeft.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.DrawUpperLeft.Name = "DrawUpperLeft";
            this.DrawUpperLeft.Size = new System.Drawing.Size(59, 57);
            this.DrawUpperLeft.TabIndex = 1;
            this.DrawUpperLeft.Text = "Upper Left";
            this.DrawUpperLeft.UseVisualStyleBackColor = false;
            this.DrawUpperLeft.Click += new System.EventHandler(this.DrawUpperLeft_Event);
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.ColumnCount = 2;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel13.Controls.Add(this.DrawRight, 1, 0);
            this.tableLayoutPanel13.Controls.Add(this.DrawLeft, 0, 0);
            this.tableLayoutPanel13.Location = new System.Drawing.Point(3, 653);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 1;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel13.Size = new System.Drawing.Size(122, 59);
            this.tableLayoutPanel13.TabIndex = 18;
            // 
            // DrawRight
            // 
            this.DrawRight.BackColor = System.Drawing.SystemColors.Control;
            this.DrawRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DrawRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DrawRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DrawRight.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DrawRight.Location = new System.Drawing.Point(62, 1);
            this.DrawRight.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.DrawRight.Name = "DrawRight";
            this.DrawRight.Size = new System.Drawing.Size(59, 57);
            this.DrawRight.TabIndex = 0;
            this.DrawRight.Text = "right";
            this.DrawRight.UseVisualStyleBackColor = false;
            this.DrawRight.Click += new System.EventHandler(this.DrawRight_Event);
            // 
            // DrawLeft
            // 
            this.DrawLeft.BackColor = System.Drawing.SystemColors.Control;
            this.DrawLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DrawLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DrawLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DrawLeft.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DrawLeft.Location = new System.Drawing.Point(1, 1);
            this.DrawLeft.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.DrawLeft.Name = "DrawLeft";
            this.DrawLeft.Size = new System.Drawing.Size(59, 57);
            this.DrawLeft.TabIndex = 1;
            this.DrawLeft.Text = "left";
            this.DrawLeft.UseVisualStyleBackColor = false;
            this.DrawLeft.Click += new System.EventHandler(this.DrawLeft_Event);
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.ColumnCount = 2;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel14.Controls.Add(this.DrawLowerRight, 1, 0);
            this.tableLayoutPanel14.Controls.Add(this.DrawLowerLeft, 0, 0);
            this.tableLayoutPanel14.Location = new System.Drawing.Point(3, 718);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 1;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanel14.Size = new System.Drawing.Size(122, 59);
            this.tableLayoutPanel14.TabIndex = 19;
            // 
            // DrawLowerRight
            // 
            this.DrawLowerRight.BackColor = System.Drawing.SystemColors.Control;
            this.DrawLowerRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DrawLowerRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DrawLowerRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DrawLowerRight.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DrawLowerRight.Location = new System.Drawing.Point(62, 1);
            this.DrawLowerRight.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.DrawLowerRight.Name = "DrawLowerRight";
            this.DrawLowerRight.Size = new System.Drawing.Size(59, 57);
            this.DrawLowerRight.TabIndex = 0;
            this.DrawLowerRight.Text = "Lower Right";
            this.DrawLowerRight.UseVisualStyleBackColor = false;
            this.DrawLowerRight.Click += new System.EventHandler(this.DrawLowerRight_Event);
            // 
            // DrawLowerLeft
            // 
            this.DrawLowerLeft.BackColor = System.Drawing.SystemColors.Control;
            this.DrawLowerLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DrawLowerLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DrawLowerLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DrawLowerLeft.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DrawLowerLeft.Location = new System.Drawing.Point(1, 1);
            this.DrawLowerLeft.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.DrawLowerLeft.Name = "DrawLowerLeft";
            this.DrawLowerLeft.Size = new System.Drawing.Size(59, 57);
            this.DrawLowerLeft.TabIndex = 1;
            this.DrawLowerLeft.Text = "Lower Left";
            this.DrawLowerLeft.UseVisualStyleBackColor = false;
            this.DrawLowerLeft.Click += new System.EventHandler(this.DrawLowerLeft_Event);
            // 
            // tableLayoutPanel15
            // 
            this.tableLayoutPanel15.ColumnCount = 1;
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel15.Controls.Add(this.DrawDown, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.DrawBackGround, 0, 1);
            this.tableLayoutPanel15.Location = new System.Drawing.Point(3, 783);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 2;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel15.Size = new System.Drawing.Size(122, 71);
            this.tableLayoutPanel15.TabIndex = 20;
            // 
            // DrawDown
            // 
            this.DrawDown.BackColor = System.Drawing.SystemColors.Control;
            this.DrawDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DrawDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DrawDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DrawDown.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DrawDown.Location = new System.Drawing.Point(1, 1);
            this.DrawDown.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.DrawDown.Name = "DrawDown";
            this.DrawDown.Size = new System.Drawing.Size(120, 33);
            this.DrawDown.TabIndex = 0;
            this.DrawDown.Text = "Down ";
            this.DrawDown.UseVisualStyleBackColor = false;
            this.DrawDown.Click += new System.EventHandler(this.DrawDown_Event);
            // 
            // DrawBackGround
            // 
            this.DrawBackGround.BackColor = System.Drawing.SystemColors.Control;
            this.DrawBackGround.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DrawBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DrawBackGround.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DrawBackGround.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DrawBackGround.Location = new System.Drawing.Point(1, 36);
            this.DrawBackGround.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.DrawBackGround.Name = "DrawBackGround";
            this.DrawBackGround.Size = new System.Drawing.Size(120, 34);
            this.DrawBackGround.TabIndex = 1;
            this.DrawBackGround.Text = "Background";
            this.DrawBackGround.UseVisualStyleBackColor = false;
            this.DrawBackGround.Click += new System.EventHandler(this.DrawBackGround_Event);
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 2;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel10.Controls.Add(this.DrawSouth, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.DrawNorth, 0, 0);
            this.tableLayoutPanel10.Location = new System.Drawing.Point(3, 458);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(122, 59);
            this.tableLayoutPanel10.TabIndex = 15;
            // 
            // DrawSouth
            // 
            this.DrawSouth.BackColor = System.Drawing.SystemColors.Control;
            this.DrawSouth.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DrawSouth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DrawSouth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DrawSouth.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DrawSouth.Location = new System.Drawing.Point(62, 1);
            this.DrawSouth.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.DrawSouth.Name = "DrawSouth";
            this.DrawSouth.Size = new System.Drawing.Size(59, 57);
            this.DrawSouth.TabIndex = 0;
            this.DrawSouth.Text = "South";
            this.DrawSouth.UseVisualStyleBackColor = false;
            this.DrawSouth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DrawSouth_DownEvent);
            // 
            // DrawNorth
            // 
            this.DrawNorth.BackColor = System.Drawing.SystemColors.Control;
            this.DrawNorth.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DrawNorth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DrawNorth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DrawNorth.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DrawNorth.Location = new System.Drawing.Point(1, 1);
            this.DrawNorth.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.DrawNorth.Name = "DrawNorth";
            this.DrawNorth.Size = new System.Drawing.Size(59, 57);
            this.DrawNorth.TabIndex = 1;
            this.DrawNorth.Text = "North";
            this.DrawNorth.UseVisualStyleBackColor = false;
            this.DrawNorth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DrawNorth_Event);
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.Controls.Add(this.DrawDisc, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.DrawSquare, 0, 1);
            this.tableLayoutPanel9.Location = new System.Drawing.Point(3, 393);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 2;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(122, 59);
            this.tableLayoutPanel9.TabIndex = 21;
            // 
            // DrawDisc
            // 
            this.DrawDisc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DrawDisc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DrawDisc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DrawDisc.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DrawDisc.Location = new System.Drawing.Point(1, 1);
            this.DrawDisc.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.DrawDisc.Name = "DrawDisc";
            this.DrawDisc.Size = new System.Drawing.Size(120, 27);
            this.DrawDisc.TabIndex = 0;
            this.DrawDisc.Text = "Draw Disc";
            this.DrawDisc.UseVisualStyleBackColor = true;
            this.DrawDisc.Click += new System.EventHandler(this.DrawDisc_Event);
            // 
            // DrawSquare
            // 
            this.DrawSquare.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DrawSquare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DrawSquare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DrawSquare.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DrawSquare.Location = new System.Drawing.Point(1, 30);
            this.DrawSquare.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.DrawSquare.Name = "DrawSquare";
            this.DrawSquare.Size = new System.Drawing.Size(120, 28);
            this.DrawSquare.TabIndex = 1;
            this.DrawSquare.Text = "Draw Square";
            this.DrawSquare.UseVisualStyleBackColor = true;
            this.DrawSquare.Click += new System.EventHandler(this.DrawSquare_Event);
            // 
            // tableLayoutRight
            // 
            this.tableLayoutRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutRight.ColumnCount = 1;
            this.tableLayoutRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutRight.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutRight.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutRight.Controls.Add(this.tableLayoutPanel3, 0, 3);
            this.tableLayoutRight.Controls.Add(this.tableLayoutPanel4, 0, 2);
            this.tableLayoutRight.Controls.Add(this.tableLayoutPanel5, 0, 4);
            this.tableLayoutRight.Controls.Add(this.tableLayoutPanel6, 0, 5);
            this.tableLayoutRight.Controls.Add(this.tableLayoutPanel7, 0, 6);
            this.tableLayoutRight.Controls.Add(this.tableLayoutPanel8, 0, 7);
            this.tableLayoutRight.Controls.Add(this.tableLayoutPanel16, 0, 10);
            this.tableLayoutRight.Controls.Add(this.tableLayoutPanel17, 0, 9);
            this.tableLayoutRight.Controls.Add(this.PictureBoxZoom, 0, 8);
            this.tableLayoutRight.Controls.Add(this.tableLayoutPanel18, 0, 11);
            this.tableLayoutRight.Controls.Add(this.tableLayoutPanel19, 0, 12);
            this.tableLayoutRight.Location = new System.Drawing.Point(1017, 1);
            this.tableLayoutRight.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.tableLayoutRight.Name = "tableLayoutRight";
            this.tableLayoutRight.RowCount = 13;
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.692307F));
            this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutRight.Size = new System.Drawing.Size(128, 857);
            this.tableLayoutRight.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tracknumber, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelNumPotLines, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(122, 59);
            this.tableLayoutPanel1.TabIndex = 14;
            // 
            // tracknumber
            // 
            this.tracknumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tracknumber.Location = new System.Drawing.Point(1, 30);
            this.tracknumber.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.tracknumber.Name = "tracknumber";
            this.tracknumber.Size = new System.Drawing.Size(120, 28);
            this.tracknumber.TabIndex = 0;
            this.tracknumber.ValueChanged += new System.EventHandler(this.trackNumberofPotential);
            // 
            // labelNumPotLines
            // 
            this.labelNumPotLines.AutoSize = true;
            this.labelNumPotLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNumPotLines.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNumPotLines.Location = new System.Drawing.Point(1, 1);
            this.labelNumPotLines.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.labelNumPotLines.Name = "labelNumPotLines";
            this.labelNumPotLines.Size = new System.Drawing.Size(120, 27);
            this.labelNumPotLines.TabIndex = 1;
            this.labelNumPotLines.Text = "# Potential ";
            this.labelNumPotLines.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.trackwidth, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelPotWidth, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 68);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(122, 59);
            this.tableLayoutPanel2.TabIndex = 15;
            // 
            // trackwidth
            // 
            this.trackwidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackwidth.Location = new System.Drawing.Point(1, 30);
            this.trackwidth.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.trackwidth.Name = "trackwidth";
            this.trackwidth.Size = new System.Drawing.Size(120, 28);
            this.trackwidth.TabIndex = 1;
            this.trackwidth.ValueChanged += new System.EventHandler(this.trackLineWidth);
            // 
            // labelPotWidth
            // 
            this.labelPotWidth.AutoSize = true;
            this.labelPotWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPotWidth.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPotWidth.Location = new System.Drawing.Point(1, 1);
            this.labelPotWidth.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.labelPotWidth.Name = "labelPotWidth";
            this.labelPotWidth.Size = new System.Drawing.Size(120, 27);
            this.labelPotWidth.TabIndex = 2;
            this.labelPotWidth.Text = "PWidth";
            this.labelPotWidth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.DiscSize, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelSizeOfDisc, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 198);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(122, 59);
            this.tableLayoutPanel3.TabIndex = 16;
            // 
            // DiscSize
            // 
            this.DiscSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DiscSize.Location = new System.Drawing.Point(1, 30);
            this.DiscSize.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.DiscSize.Name = "DiscSize";
            this.DiscSize.Size = new System.Drawing.Size(120, 28);
            this.DiscSize.TabIndex = 1;
            this.DiscSize.ValueChanged += new System.EventHandler(this.DiscSize_Event);
            // 
            // labelSizeOfDisc
            // 
            this.labelSizeOfDisc.AutoSize = true;
            this.labelSizeOfDisc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSizeOfDisc.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSizeOfDisc.Location = new System.Drawing.Point(1, 1);
            this.labelSizeOfDisc.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.labelSizeOfDisc.Name = "labelSizeOfDisc";
            this.labelSizeOfDisc.Size = new System.Drawing.Size(120, 27);
            this.labelSizeOfDisc.TabIndex = 2;
            this.labelSizeOfDisc.Text = "Disc Size";
            this.labelSizeOfDisc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.GridSize, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelGridSize, 0, 0);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 133);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(122, 59);
            this.tableLayoutPanel4.TabIndex = 17;
            // 
            // GridSize
            // 
            this.GridSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridSize.Location = new System.Drawing.Point(1, 30);
            this.GridSize.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.GridSize.Name = "GridSize";
            this.GridSize.Size = new System.Drawing.Size(120, 28);
            this.GridSize.TabIndex = 2;
            this.GridSize.ValueChanged += new System.EventHandler(this.GridSize_Event);
            // 
            // labelGridSize
            // 
            this.labelGridSize.AutoSize = true;
            this.labelGridSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelGridSize.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGridSize.Location = new System.Drawing.Point(1, 1);
            this.labelGridSize.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.labelGridSize.Name = "labelGridSize";
            this.labelGridSize.Size = new System.Drawing.Size(120, 27);
            this.labelGridSize.TabIndex = 3;
            this.labelGridSize.Text = "Grid Size";
            this.labelGridSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.SqaureSize, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.labelSquareSize, 0, 0);
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 263);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(122, 59);
            this.tableLayoutPanel5.TabIndex = 18;
            // 
            // SqaureSize
            // 
            this.SqaureSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SqaureSize.Location = new System.Drawing.Point(1, 30);
            this.SqaureSize.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.SqaureSize.Name = "SqaureSize";
            this.SqaureSize.Size = new System.Drawing.Size(120, 28);
            this.SqaureSize.TabIndex = 2;
            this.SqaureSize.ValueChanged += new System.EventHandler(this.SquareSize_Event);
            // 
            // labelSquareSize
            // 
            this.labelSquareSize.AutoSize = true;
            this.labelSquareSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSquareSize.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSquareSize.Location = new System.Drawing.Point(1, 1);
            this.labelSquareSize.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.labelSquareSize.Name = "labelSquareSize";
            this.labelSquareSize.Size = new System.Drawing.Size(120, 27);
            this.labelSquareSize.TabIndex = 3;
            this.labelSquareSize.Text = "Thickness 1mm";
            this.labelSquareSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Controls.Add(this.MagnetDistance, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.labelMagnetDistance, 0, 0);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 328);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(122, 59);
            this.tableLayoutPanel6.TabIndex = 19;
            // 
            // MagnetDistance
            // 
            this.MagnetDistance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MagnetDistance.Location = new System.Drawing.Point(1, 30);
            this.MagnetDistance.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.MagnetDistance.Name = "MagnetDistance";
            this.MagnetDistance.Size = new System.Drawing.Size(120, 28);
            this.MagnetDistance.TabIndex = 2;
            this.MagnetDistance.ValueChanged += new System.EventHandler(this.MagnetDistance_Event);
            // 
            // labelMagnetDistance
            // 
            this.labelMagnetDistance.AutoSize = true;
            this.labelMagnetDistance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMagnetDistance.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMagnetDistance.Location = new System.Drawing.Point(1, 1);
            this.labelMagnetDistance.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.labelMagnetDistance.Name = "labelMagnetDistance";
            this.labelMagnetDistance.Size = new System.Drawing.Size(120, 27);
            this.labelMagnetDistance.TabIndex = 3;
            this.labelMagnetDistance.Text = "Magnet Distance";
            this.labelMagnetDistance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.Controls.Add(this.textBoxXY, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.labelXY, 0, 1);
            this.tableLayoutPanel7.Location = new System.Drawing.Point(3, 393);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(122, 59);
            this.tableLayoutPanel7.TabIndex = 20;
            // 
            // textBoxXY
            // 
            this.textBoxXY.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxXY.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxXY.Location = new System.Drawing.Point(3, 3);
            this.textBoxXY.Name = "textBoxXY";
            this.textBoxXY.Size = new System.Drawing.Size(116, 23);
            this.textBoxXY.TabIndex = 0;
            this.textBoxXY.Text = "X,Y";
            this.textBoxXY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxXY.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxClear_Event);
            this.textBoxXY.Enter += new System.EventHandler(this.textBoxXY_gainfocus_event);
            this.textBoxXY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxXY_Key_Event);
            this.textBoxXY.Leave += new System.EventHandler(this.textBoxXY_losefocus_event);
            // 
            // labelXY
            // 
            this.labelXY.AutoSize = true;
            this.labelXY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelXY.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXY.Location = new System.Drawing.Point(1, 30);
            this.labelXY.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.labelXY.Name = "labelXY";
            this.labelXY.Size = new System.Drawing.Size(120, 28);
            this.labelXY.TabIndex = 1;
            this.labelXY.Text = "X:1000 Y:1000";
            this.labelXY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Controls.Add(this.labelDiag_I, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.labelDiag_J, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.labelDiag_K, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.labelDiag_Time, 0, 3);
            this.tableLayoutPanel8.Location = new System.Drawing.Point(3, 458);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 4;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(122, 59);
            this.tableLayoutPanel8.TabIndex = 21;
            // 
            // labelDiag_I
            // 
            this.labelDiag_I.AutoSize = true;
            this.labelDiag_I.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDiag_I.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDiag_I.Location = new System.Drawing.Point(1, 1);
            this.labelDiag_I.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.labelDiag_I.Name = "labelDiag_I";
            this.labelDiag_I.Size = new System.Drawing.Size(120, 12);
            this.labelDiag_I.TabIndex = 0;
            this.labelDiag_I.Text = "Diag";
            this.labelDiag_I.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDiag_J
            // 
            this.labelDiag_J.AutoSize = true;
            this.labelDiag_J.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDiag_J.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDiag_J.Location = new System.Drawing.Point(1, 15);
            this.labelDiag_J.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.labelDiag_J.Name = "labelDiag_J";
            this.labelDiag_J.Size = new System.Drawing.Size(120, 12);
            this.labelDiag_J.TabIndex = 1;
            this.labelDiag_J.Text = "Diag";
            this.labelDiag_J.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDiag_K
            // 
            this.labelDiag_K.AutoSize = true;
            this.labelDiag_K.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDiag_K.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDiag_K.Location = new System.Drawing.Point(1, 29);
            this.labelDiag_K.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.labelDiag_K.Name = "labelDiag_K";
            this.labelDiag_K.Size = new System.Drawing.Size(120, 12);
            this.labelDiag_K.TabIndex = 2;
            this.labelDiag_K.Text = "Diag";
            this.labelDiag_K.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDiag_Time
            // 
            this.labelDiag_Time.AutoSize = true;
            this.labelDiag_Time.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDiag_Time.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDiag_Time.Location = new System.Drawing.Point(1, 43);
            this.labelDiag_Time.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.labelDiag_Time.Name = "labelDiag_Time";
            this.labelDiag_Time.Size = new System.Drawing.Size(120, 15);
            this.labelDiag_Time.TabIndex = 3;
            this.labelDiag_Time.Text = "Diag";
            this.labelDiag_Time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel16
            // 
            this.tableLayoutPanel16.ColumnCount = 1;
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel16.Controls.Add(this.ExportDataButton, 0, 1);
            this.tableLayoutPanel16.Controls.Add(this.ImportDataButton, 0, 0);
            this.tableLayoutPanel16.Location = new System.Drawing.Point(3, 653);
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            this.tableLayoutPanel16.RowCount = 2;
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel16.Size = new System.Drawing.Size(122, 59);
            this.tableLayoutPanel16.TabIndex = 22;
            // 
            // ExportDataButton
            // 
            this.ExportDataButton.BackColor = System.Drawing.SystemColors.Control;
            this.ExportDataButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ExportDataButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExportDataButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ExportDataButton.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExportDataButton.Location = new System.Drawing.Point(1, 30);
            this.ExportDataButton.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.ExportDataButton.Name = "ExportDataButton";
            this.ExportDataButton.Size = new System.Drawing.Size(120, 28);
            this.ExportDataButton.TabIndex = 13;
            this.ExportDataButton.Text = "Export Data";
            this.ExportDataButton.UseVisualStyleBackColor = false;
            this.ExportDataButton.Click += new System.EventHandler(this.ExportData);
            // 
            // ImportDataButton
            // 
            this.ImportDataButton.BackColor = System.Drawing.SystemColors.Control;
            this.ImportDataButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ImportDataButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ImportDataButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ImportDataButton.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ImportDataButton.Location = new System.Drawing.Point(1, 1);
            this.ImportDataButton.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.ImportDataButton.Name = "ImportDataButton";
            this.ImportDataButton.Size = new System.Drawing.Size(120, 27);
            this.ImportDataButton.TabIndex = 11;
            this.ImportDataButton.Text = "Import Data";
            this.ImportDataButton.UseVisualStyleBackColor = false;
            this.ImportDataButton.Click += new System.EventHandler(this.ImportData);
            // 
            // tableLayoutPanel17
            // 
            this.tableLayoutPanel17.ColumnCount = 1;
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel17.Controls.Add(this.AddDataButton, 0, 1);
            this.tableLayoutPanel17.Controls.Add(this.ThreadNumber, 0, 0);
            this.tableLayoutPanel17.Location = new System.Drawing.Point(3, 588);
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            this.tableLayoutPanel17.RowCount = 2;
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel17.Size = new System.Drawing.Size(122, 59);
            this.tableLayoutPanel17.TabIndex = 23;
            // 
            // AddDataButton
            // 
            this.AddDataButton.BackColor = System.Drawing.SystemColors.Control;
            this.AddDataButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.AddDataButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AddDataButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AddDataButton.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AddDataButton.Location = new System.Drawing.Point(1, 30);
            this.AddDataButton.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.AddDataButton.Name = "AddDataButton";
            this.AddDataButton.Size = new System.Drawing.Size(120, 28);
            this.AddDataButton.TabIndex = 31;
            this.AddDataButton.Text = "Add Data";
            this.AddDataButton.UseVisualStyleBackColor = false;
            this.AddDataButton.Click += new System.EventHandler(this.AddData);
            // 
            // ThreadNumber
            // 
            this.ThreadNumber.BackColor = System.Drawing.SystemColors.Control;
            this.ThreadNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ThreadNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ThreadNumber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ThreadNumber.Font = new System.Drawing.Font("Lucida Console", 9.75F);
            this.ThreadNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ThreadNumber.FormattingEnabled = true;
            this.ThreadNumber.Location = new System.Drawing.Point(1, 1);
            this.ThreadNumber.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.ThreadNumber.MaxDropDownItems = 3;
            this.ThreadNumber.Name = "ThreadNumber";
            this.ThreadNumber.Size = new System.Drawing.Size(120, 21);
            this.ThreadNumber.TabIndex = 30;
            // 
            // PictureBoxZoom
            // 
            this.PictureBoxZoom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PictureBoxZoom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PictureBoxZoom.Location = new System.Drawing.Point(1, 521);
            this.PictureBoxZoom.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.PictureBoxZoom.Name = "PictureBoxZoom";
            this.PictureBoxZoom.Size = new System.Drawing.Size(126, 63);
            this.PictureBoxZoom.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PictureBoxZoom.TabIndex = 24;
            this.PictureBoxZoom.TabStop = false;
            // 
            // tableLayoutPanel18
            // 
            this.tableLayoutPanel18.ColumnCount = 1;
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel18.Controls.Add(this.DataClear, 0, 1);
            this.tableLayoutPanel18.Controls.Add(this.SaveImagesButton, 0, 0);
            this.tableLayoutPanel18.Location = new System.Drawing.Point(3, 718);
            this.tableLayoutPanel18.Name = "tableLayoutPanel18";
            this.tableLayoutPanel18.RowCount = 2;
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel18.Size = new System.Drawing.Size(122, 59);
            this.tableLayoutPanel18.TabIndex = 25;
            // 
            // DataClear
            // 
            this.DataClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DataClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DataClear.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataClear.Location = new System.Drawing.Point(1, 30);
            this.DataClear.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.DataClear.Name = "DataClear";
            this.DataClear.Size = new System.Drawing.Size(120, 28);
            this.DataClear.TabIndex = 31;
            this.DataClear.Text = "Clear Data";
            this.DataClear.UseVisualStyleBackColor = true;
            this.DataClear.Click += new System.EventHandler(this.DataClear_Event);
            // 
            // SaveImagesButton
            // 
            this.SaveImagesButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SaveImagesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SaveImagesButton.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SaveImagesButton.Location = new System.Drawing.Point(1, 1);
            this.SaveImagesButton.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.SaveImagesButton.Name = "SaveImagesButton";
            this.SaveImagesButton.Size = new System.Drawing.Size(120, 27);
            this.SaveImagesButton.TabIndex = 26;
            this.SaveImagesButton.Text = "Save Images";
            this.SaveImagesButton.UseVisualStyleBackColor = true;
            this.SaveImagesButton.Click += new System.EventHandler(this.SaveImages);
            // 
            // tableLayoutPanel19
            // 
            this.tableLayoutPanel19.ColumnCount = 1;
            this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel19.Controls.Add(this.ExitAppButton, 0, 1);
            this.tableLayoutPanel19.Controls.Add(this.Enter3dFormButton, 0, 0);
            this.tableLayoutPanel19.Location = new System.Drawing.Point(3, 783);
            this.tableLayoutPanel19.Name = "tableLayoutPanel19";
            this.tableLayoutPanel19.RowCount = 2;
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel19.Size = new System.Drawing.Size(122, 71);
            this.tableLayoutPanel19.TabIndex = 26;
            // 
            // ExitAppButton
            // 
            this.ExitAppButton.BackColor = System.Drawing.SystemColors.Control;
            this.ExitAppButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ExitAppButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExitAppButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ExitAppButton.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExitAppButton.Location = new System.Drawing.Point(1, 36);
            this.ExitAppButton.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.ExitAppButton.Name = "ExitAppButton";
            this.ExitAppButton.Size = new System.Drawing.Size(120, 34);
            this.ExitAppButton.TabIndex = 17;
            this.ExitAppButton.Text = "Exit";
            this.ExitAppButton.UseVisualStyleBackColor = false;
            this.ExitAppButton.Click += new System.EventHandler(this.ExitApplication);
            // 
            // Enter3dFormButton
            // 
            this.Enter3dFormButton.BackColor = System.Drawing.SystemColors.Control;
            this.Enter3dFormButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Enter3dFormButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Enter3dFormButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Enter3dFormButton.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Enter3dFormButton.Location = new System.Drawing.Point(1, 1);
            this.Enter3dFormButton.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.Enter3dFormButton.Name = "Enter3dFormButton";
            this.Enter3dFormButton.Size = new System.Drawing.Size(120, 33);
            this.Enter3dFormButton.TabIndex = 16;
            this.Enter3dFormButton.Text = "Process 3D";
            this.Enter3dFormButton.UseVisualStyleBackColor = false;
            this.Enter3dFormButton.Click += new System.EventHandler(this.Open3dForm);
            // 
            // viewer
            // 
            this.viewer.Location = new System.Drawing.Point(132, 1);
            this.viewer.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.viewer.Name = "viewer";
            this.viewer.Size = new System.Drawing.Size(883, 857);
            this.viewer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.viewer.TabIndex = 2;
            this.viewer.TabStop = false;
            this.viewer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ViewerMouseDown_Event);
            this.viewer.MouseHover += new System.EventHandler(this.ViewerMouseHover_Event);
            this.viewer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ViewerMouseMove_Event);
            // 
            // ProcessingTimer
            // 
            this.ProcessingTimer.Interval = 5000;
            this.ProcessingTimer.Tick += new System.EventHandler(this.ProcessingTimerTick);
            // 
            // ProcessingBackGroundThread
            // 
            this.ProcessingBackGroundThread.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ProcessingDoWork);
            this.ProcessingBackGroundThread.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ProcessingFinished);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1148, 857);
            this.Controls.Add(this.viewer);
            this.Controls.Add(this.tableLayoutRight);
            this.Controls.Add(this.tableLayoutLeft);
            this.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.MaximumSize = new System.Drawing.Size(1164, 896);
            this.MinimumSize = new System.Drawing.Size(1164, 896);
            this.Name = "Main";
            this.Text = "Pic2Mag\'s Field Calculator v1.09";
            this.Load += new System.EventHandler(this.Main_Load);
            this.tableLayoutLeft.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutRight.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tracknumber)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackwidth)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DiscSize)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridSize)).EndInit();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SqaureSize)).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MagnetDistance)).EndInit();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.tableLayoutPanel16.ResumeLayout(false);
            this.tableLayoutPanel17.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxZoom)).EndInit();
            this.tableLayoutPanel18.ResumeLayout(false);
            this.tableLayoutPanel19.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewer)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutLeft;
        private System.Windows.Forms.TableLayoutPanel tableLayoutRight;
        private System.Windows.Forms.PictureBox viewer;
        private System.Windows.Forms.Button OpenFileButton;
        private System.Windows.Forms.Button CreateDrawing;
        private System.Windows.Forms.Button PlotISODirectional;
        private System.Windows.Forms.Button PlotDirectional;
        private System.Windows.Forms.Button CalcVectors;
        private System.Windows.Forms.Button PlotIsoLines;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TrackBar tracknumber;
        private System.Windows.Forms.Label labelNumPotLines;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TrackBar trackwidth;
        private System.Windows.Forms.Label labelPotWidth;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TrackBar GridSize;
        private System.Windows.Forms.Label labelGridSize;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TrackBar DiscSize;
        private System.Windows.Forms.Label labelSizeOfDisc;
        private System.Windows.Forms.TrackBar SqaureSize;
        private System.Windows.Forms.Label labelSquareSize;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TrackBar MagnetDistance;
        private System.Windows.Forms.Label labelMagnetDistance;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TextBox textBoxXY;
        private System.Windows.Forms.Label labelXY;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Label labelDiag_I;
        private System.Windows.Forms.Label labelDiag_J;
        private System.Windows.Forms.Label labelDiag_K;
        private System.Windows.Forms.Label labelDiag_Time;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.Button DrawSouth;
        private System.Windows.Forms.Button DrawNorth;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.Button DrawUndo;
        private System.Windows.Forms.Button DrawUp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.Button DrawUpperRight;
        private System.Windows.Forms.Button DrawUpperLeft;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.Button DrawRight;
        private System.Windows.Forms.Button DrawLeft;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.Button DrawLowerRight;
        private System.Windows.Forms.Button DrawLowerLeft;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.Button DrawDown;
        private System.Windows.Forms.Button DrawBackGround;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Button DrawDisc;
        private System.Windows.Forms.Button DrawSquare;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private System.Windows.Forms.Button ExportDataButton;
        private System.Windows.Forms.Button ImportDataButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private System.Windows.Forms.PictureBox PictureBoxZoom;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel18;
        private System.Windows.Forms.Button SaveImagesButton;
        private System.Windows.Forms.Button AddDataButton;
        private System.Windows.Forms.ComboBox ThreadNumber;
        private System.Windows.Forms.Button DataClear;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel19;
        private System.Windows.Forms.Button ExitAppButton;
        private System.Windows.Forms.Button Enter3dFormButton;
        private System.Windows.Forms.Timer ProcessingTimer;
        private System.ComponentModel.BackgroundWorker ProcessingBackGroundThread;
    }
}
