namespace FieldCalc01
{
	partial class Form3d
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form3d));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.JobTimeStatusText = new System.Windows.Forms.TextBox();
			this.PathToCacheText = new System.Windows.Forms.TextBox();
			this.ProjectDirectoryText = new System.Windows.Forms.TextBox();
			this.StatusLineText = new System.Windows.Forms.TextBox();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.NumberOfThreadsText = new System.Windows.Forms.TextBox();
			this.CubeSizeSizeText = new System.Windows.Forms.TextBox();
			this.ArrayZLayerText = new System.Windows.Forms.TextBox();
			this.PreprocessingButton = new System.Windows.Forms.Button();
			this.ExportPOVRayButton = new System.Windows.Forms.Button();
			this.CancelProcessingButton = new System.Windows.Forms.Button();
			this.Exit3dButton = new System.Windows.Forms.Button();
			this.StartProcessingButton = new System.Windows.Forms.Button();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.LastZToProcessText = new System.Windows.Forms.TextBox();
			this.FirstZToProcessText = new System.Windows.Forms.TextBox();
			this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			this.POVClippingValueText = new System.Windows.Forms.TextBox();
			this.POVScalingConstantText = new System.Windows.Forms.TextBox();
			this.ProcessingUpdateTimer = new System.Windows.Forms.Timer(this.components);
			this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.POVExportTimer = new System.Windows.Forms.Timer(this.components);
			this.POVExportWorker = new System.ComponentModel.BackgroundWorker();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(802, 452);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Controls.Add(this.JobTimeStatusText, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.PathToCacheText, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.ProjectDirectoryText, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.StatusLineText, 0, 0);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(1, 1);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(1);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 4;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(799, 224);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// JobTimeStatusText
			// 
			this.JobTimeStatusText.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.JobTimeStatusText.Font = new System.Drawing.Font("Lucida Console", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.JobTimeStatusText.Location = new System.Drawing.Point(3, 183);
			this.JobTimeStatusText.Margin = new System.Windows.Forms.Padding(1);
			this.JobTimeStatusText.Name = "JobTimeStatusText";
			this.JobTimeStatusText.ReadOnly = true;
			this.JobTimeStatusText.Size = new System.Drawing.Size(793, 26);
			this.JobTimeStatusText.TabIndex = 4;
			this.JobTimeStatusText.Text = "Job Time";
			this.JobTimeStatusText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// PathToCacheText
			// 
			this.PathToCacheText.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.PathToCacheText.Font = new System.Drawing.Font("Lucida Console", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PathToCacheText.Location = new System.Drawing.Point(3, 127);
			this.PathToCacheText.Margin = new System.Windows.Forms.Padding(1);
			this.PathToCacheText.Name = "PathToCacheText";
			this.PathToCacheText.Size = new System.Drawing.Size(793, 26);
			this.PathToCacheText.TabIndex = 3;
			this.PathToCacheText.Text = "Path to Cache Directory";
			this.PathToCacheText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.PathToCacheText.Enter += new System.EventHandler(this.PathToCacheClear);
			this.PathToCacheText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PathToCacheKeyDown);
			// 
			// ProjectDirectoryText
			// 
			this.ProjectDirectoryText.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ProjectDirectoryText.Font = new System.Drawing.Font("Lucida Console", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ProjectDirectoryText.Location = new System.Drawing.Point(3, 71);
			this.ProjectDirectoryText.Margin = new System.Windows.Forms.Padding(1);
			this.ProjectDirectoryText.Name = "ProjectDirectoryText";
			this.ProjectDirectoryText.Size = new System.Drawing.Size(793, 26);
			this.ProjectDirectoryText.TabIndex = 2;
			this.ProjectDirectoryText.Text = "Path to Project Directory";
			this.ProjectDirectoryText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ProjectDirectoryText.Enter += new System.EventHandler(this.PathToProjectDirectoryClear);
			this.ProjectDirectoryText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PathToProjectDirectoryKeyDown);
			// 
			// StatusLineText
			// 
			this.StatusLineText.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.StatusLineText.Font = new System.Drawing.Font("Lucida Console", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.StatusLineText.Location = new System.Drawing.Point(3, 15);
			this.StatusLineText.Margin = new System.Windows.Forms.Padding(1);
			this.StatusLineText.Name = "StatusLineText";
			this.StatusLineText.ReadOnly = true;
			this.StatusLineText.Size = new System.Drawing.Size(793, 26);
			this.StatusLineText.TabIndex = 1;
			this.StatusLineText.Text = "Job Status";
			this.StatusLineText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.Controls.Add(this.NumberOfThreadsText, 1, 2);
			this.tableLayoutPanel3.Controls.Add(this.CubeSizeSizeText, 1, 1);
			this.tableLayoutPanel3.Controls.Add(this.ArrayZLayerText, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.PreprocessingButton, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.ExportPOVRayButton, 0, 3);
			this.tableLayoutPanel3.Controls.Add(this.CancelProcessingButton, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.Exit3dButton, 0, 4);
			this.tableLayoutPanel3.Controls.Add(this.StartProcessingButton, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 1, 3);
			this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 1, 4);
			this.tableLayoutPanel3.Location = new System.Drawing.Point(1, 227);
			this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(1);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 5;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(799, 223);
			this.tableLayoutPanel3.TabIndex = 1;
			// 
			// NumberOfThreadsText
			// 
			this.NumberOfThreadsText.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.NumberOfThreadsText.Font = new System.Drawing.Font("Lucida Console", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NumberOfThreadsText.Location = new System.Drawing.Point(402, 97);
			this.NumberOfThreadsText.Margin = new System.Windows.Forms.Padding(1);
			this.NumberOfThreadsText.Name = "NumberOfThreadsText";
			this.NumberOfThreadsText.Size = new System.Drawing.Size(394, 26);
			this.NumberOfThreadsText.TabIndex = 40;
			this.NumberOfThreadsText.Text = "Number of Threads";
			this.NumberOfThreadsText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NumberOfThreadsText.Enter += new System.EventHandler(this.NumberOfThreadsClear);
			this.NumberOfThreadsText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NumberOfThreadsKeyDown);
			// 
			// CubeSizeSizeText
			// 
			this.CubeSizeSizeText.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.CubeSizeSizeText.Font = new System.Drawing.Font("Lucida Console", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CubeSizeSizeText.Location = new System.Drawing.Point(402, 53);
			this.CubeSizeSizeText.Margin = new System.Windows.Forms.Padding(1);
			this.CubeSizeSizeText.Name = "CubeSizeSizeText";
			this.CubeSizeSizeText.Size = new System.Drawing.Size(394, 26);
			this.CubeSizeSizeText.TabIndex = 39;
			this.CubeSizeSizeText.Text = "Cube Side Size";
			this.CubeSizeSizeText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.CubeSizeSizeText.Enter += new System.EventHandler(this.CubeSideSizeClear);
			this.CubeSizeSizeText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CubeSideSizeKeyDown);
			// 
			// ArrayZLayerText
			// 
			this.ArrayZLayerText.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ArrayZLayerText.Font = new System.Drawing.Font("Lucida Console", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ArrayZLayerText.Location = new System.Drawing.Point(402, 9);
			this.ArrayZLayerText.Margin = new System.Windows.Forms.Padding(1);
			this.ArrayZLayerText.Name = "ArrayZLayerText";
			this.ArrayZLayerText.Size = new System.Drawing.Size(394, 26);
			this.ArrayZLayerText.TabIndex = 38;
			this.ArrayZLayerText.Text = "Z Layer for Image";
			this.ArrayZLayerText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ArrayZLayerText.Enter += new System.EventHandler(this.ZLayerForImageClear);
			this.ArrayZLayerText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ZLayerForImageKeyDown);
			// 
			// PreprocessingButton
			// 
			this.PreprocessingButton.BackColor = System.Drawing.SystemColors.Control;
			this.PreprocessingButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.PreprocessingButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PreprocessingButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.PreprocessingButton.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PreprocessingButton.Location = new System.Drawing.Point(1, 1);
			this.PreprocessingButton.Margin = new System.Windows.Forms.Padding(1);
			this.PreprocessingButton.Name = "PreprocessingButton";
			this.PreprocessingButton.Size = new System.Drawing.Size(397, 42);
			this.PreprocessingButton.TabIndex = 37;
			this.PreprocessingButton.Text = "Preprocessing";
			this.PreprocessingButton.UseVisualStyleBackColor = false;
			this.PreprocessingButton.Click += new System.EventHandler(this.PreprocessingButtonClick);
			// 
			// ExportPOVRayButton
			// 
			this.ExportPOVRayButton.BackColor = System.Drawing.SystemColors.Control;
			this.ExportPOVRayButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ExportPOVRayButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ExportPOVRayButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ExportPOVRayButton.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ExportPOVRayButton.Location = new System.Drawing.Point(1, 133);
			this.ExportPOVRayButton.Margin = new System.Windows.Forms.Padding(1);
			this.ExportPOVRayButton.Name = "ExportPOVRayButton";
			this.ExportPOVRayButton.Size = new System.Drawing.Size(397, 42);
			this.ExportPOVRayButton.TabIndex = 35;
			this.ExportPOVRayButton.Text = "Export POV Data";
			this.ExportPOVRayButton.UseVisualStyleBackColor = false;
			this.ExportPOVRayButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ExportPOVDown);
			// 
			// CancelProcessingButton
			// 
			this.CancelProcessingButton.BackColor = System.Drawing.SystemColors.Control;
			this.CancelProcessingButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.CancelProcessingButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CancelProcessingButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CancelProcessingButton.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CancelProcessingButton.Location = new System.Drawing.Point(1, 89);
			this.CancelProcessingButton.Margin = new System.Windows.Forms.Padding(1);
			this.CancelProcessingButton.Name = "CancelProcessingButton";
			this.CancelProcessingButton.Size = new System.Drawing.Size(397, 42);
			this.CancelProcessingButton.TabIndex = 34;
			this.CancelProcessingButton.Text = "Cancel Processing";
			this.CancelProcessingButton.UseVisualStyleBackColor = false;
			this.CancelProcessingButton.Click += new System.EventHandler(this.CancelProcessingClick);
			// 
			// Exit3dButton
			// 
			this.Exit3dButton.BackColor = System.Drawing.SystemColors.Control;
			this.Exit3dButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Exit3dButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Exit3dButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Exit3dButton.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Exit3dButton.Location = new System.Drawing.Point(1, 177);
			this.Exit3dButton.Margin = new System.Windows.Forms.Padding(1);
			this.Exit3dButton.Name = "Exit3dButton";
			this.Exit3dButton.Size = new System.Drawing.Size(397, 45);
			this.Exit3dButton.TabIndex = 33;
			this.Exit3dButton.Text = "Exit";
			this.Exit3dButton.UseVisualStyleBackColor = false;
			this.Exit3dButton.Click += new System.EventHandler(this.Exit3dClick);
			// 
			// StartProcessingButton
			// 
			this.StartProcessingButton.BackColor = System.Drawing.SystemColors.Control;
			this.StartProcessingButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.StartProcessingButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.StartProcessingButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.StartProcessingButton.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.StartProcessingButton.Location = new System.Drawing.Point(1, 45);
			this.StartProcessingButton.Margin = new System.Windows.Forms.Padding(1);
			this.StartProcessingButton.Name = "StartProcessingButton";
			this.StartProcessingButton.Size = new System.Drawing.Size(397, 42);
			this.StartProcessingButton.TabIndex = 32;
			this.StartProcessingButton.Text = "Start Processing Job";
			this.StartProcessingButton.UseVisualStyleBackColor = false;
			this.StartProcessingButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StartProcessingClick);
			// 
			// tableLayoutPanel4
			// 
			this.tableLayoutPanel4.ColumnCount = 1;
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel4.Controls.Add(this.LastZToProcessText, 0, 1);
			this.tableLayoutPanel4.Controls.Add(this.FirstZToProcessText, 0, 0);
			this.tableLayoutPanel4.Location = new System.Drawing.Point(400, 133);
			this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(1);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 2;
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel4.Size = new System.Drawing.Size(398, 42);
			this.tableLayoutPanel4.TabIndex = 43;
			// 
			// LastZToProcessText
			// 
			this.LastZToProcessText.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.LastZToProcessText.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LastZToProcessText.Location = new System.Drawing.Point(2, 22);
			this.LastZToProcessText.Margin = new System.Windows.Forms.Padding(1);
			this.LastZToProcessText.Name = "LastZToProcessText";
			this.LastZToProcessText.Size = new System.Drawing.Size(394, 20);
			this.LastZToProcessText.TabIndex = 43;
			this.LastZToProcessText.Text = "Last Z to Process";
			this.LastZToProcessText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.LastZToProcessText.Enter += new System.EventHandler(this.LastZToProcessClear);
			this.LastZToProcessText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LastZToProcessKeyDown);
			// 
			// FirstZToProcessText
			// 
			this.FirstZToProcessText.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.FirstZToProcessText.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FirstZToProcessText.Location = new System.Drawing.Point(2, 1);
			this.FirstZToProcessText.Margin = new System.Windows.Forms.Padding(1);
			this.FirstZToProcessText.Name = "FirstZToProcessText";
			this.FirstZToProcessText.Size = new System.Drawing.Size(394, 20);
			this.FirstZToProcessText.TabIndex = 42;
			this.FirstZToProcessText.Text = "First Z to Process";
			this.FirstZToProcessText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.FirstZToProcessText.Enter += new System.EventHandler(this.FirstZToProcessTextClear);
			this.FirstZToProcessText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FirstZToProcessTextKeyDown);
			// 
			// tableLayoutPanel5
			// 
			this.tableLayoutPanel5.ColumnCount = 1;
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel5.Controls.Add(this.POVClippingValueText, 0, 1);
			this.tableLayoutPanel5.Controls.Add(this.POVScalingConstantText, 0, 0);
			this.tableLayoutPanel5.Location = new System.Drawing.Point(400, 177);
			this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(1);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			this.tableLayoutPanel5.RowCount = 2;
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel5.Size = new System.Drawing.Size(398, 45);
			this.tableLayoutPanel5.TabIndex = 44;
			// 
			// POVClippingValueText
			// 
			this.POVClippingValueText.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.POVClippingValueText.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.POVClippingValueText.Location = new System.Drawing.Point(2, 23);
			this.POVClippingValueText.Margin = new System.Windows.Forms.Padding(1);
			this.POVClippingValueText.Name = "POVClippingValueText";
			this.POVClippingValueText.Size = new System.Drawing.Size(394, 20);
			this.POVClippingValueText.TabIndex = 45;
			this.POVClippingValueText.Text = "POV Clipping Value";
			this.POVClippingValueText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.POVClippingValueText.Enter += new System.EventHandler(this.POVClippingValueClear);
			this.POVClippingValueText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POVClippingValueKeyDown);
			// 
			// POVScalingConstantText
			// 
			this.POVScalingConstantText.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.POVScalingConstantText.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.POVScalingConstantText.Location = new System.Drawing.Point(2, 1);
			this.POVScalingConstantText.Margin = new System.Windows.Forms.Padding(1);
			this.POVScalingConstantText.Name = "POVScalingConstantText";
			this.POVScalingConstantText.Size = new System.Drawing.Size(394, 20);
			this.POVScalingConstantText.TabIndex = 44;
			this.POVScalingConstantText.Text = "POV Scaling Constant";
			this.POVScalingConstantText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.POVScalingConstantText.Enter += new System.EventHandler(this.POVScalingConstantClear);
			this.POVScalingConstantText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POVScalingConstantKeyDown);
			// 
			// ProcessingUpdateTimer
			// 
			this.ProcessingUpdateTimer.Interval = 5000;
			this.ProcessingUpdateTimer.Tick += new System.EventHandler(this.ProcessingUpdateTick);
			// 
			// backgroundWorker
			// 
			this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundProcessingDoWork);
			this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundProcessingFinished);
			// 
			// POVExportTimer
			// 
			this.POVExportTimer.Interval = 1000;
			this.POVExportTimer.Tick += new System.EventHandler(this.POVExportTimerTick);
			// 
			// POVExportWorker
			// 
			this.POVExportWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.POVExportDoWork);
			this.POVExportWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.POVExportCompleted);
			// 
			// Form3d
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 450);
			this.ControlBox = false;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form3d";
			this.Text = "3d Operations";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			this.tableLayoutPanel5.ResumeLayout(false);
			this.tableLayoutPanel5.PerformLayout();
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.Button PreprocessingButton;
		private System.Windows.Forms.Button ExportPOVRayButton;
		private System.Windows.Forms.Button CancelProcessingButton;
		private System.Windows.Forms.Button Exit3dButton;
		private System.Windows.Forms.Button StartProcessingButton;
		private System.Windows.Forms.TextBox JobTimeStatusText;
		private System.Windows.Forms.TextBox PathToCacheText;
		private System.Windows.Forms.TextBox ProjectDirectoryText;
		private System.Windows.Forms.TextBox StatusLineText;
		private System.Windows.Forms.TextBox ArrayZLayerText;
		private System.Windows.Forms.TextBox NumberOfThreadsText;
		private System.Windows.Forms.TextBox CubeSizeSizeText;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.TextBox LastZToProcessText;
		private System.Windows.Forms.TextBox FirstZToProcessText;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
		private System.Windows.Forms.TextBox POVClippingValueText;
		private System.Windows.Forms.TextBox POVScalingConstantText;
		private System.Windows.Forms.Timer ProcessingUpdateTimer;
		private System.ComponentModel.BackgroundWorker backgroundWorker;
		private System.Windows.Forms.Timer POVExportTimer;
		private System.ComponentModel.BackgroundWorker POVExportWorker;
	}
}
