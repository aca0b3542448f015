namespace BatchWatermark
{
    partial class BatchWatermark
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchWatermark));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.fromImage = new System.Windows.Forms.TabPage();
            this.watermarkSourceText = new System.Windows.Forms.TextBox();
            this.btnPickImage = new System.Windows.Forms.Button();
            this.watermark = new System.Windows.Forms.PictureBox();
            this.fromDirectory = new System.Windows.Forms.TabPage();
            this.btnOpenWatermarkDir = new System.Windows.Forms.Button();
            this.watermarkDirText = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.percentText = new System.Windows.Forms.TextBox();
            this.watermarkSize2 = new System.Windows.Forms.RadioButton();
            this.watermarkSize1 = new System.Windows.Forms.RadioButton();
            this.btnOpenSaveDir = new System.Windows.Forms.Button();
            this.imageSaveText = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.btnAddWatermark = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnOpenImageDir = new System.Windows.Forms.Button();
            this.imageSourceText = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioFolderTypeSub = new System.Windows.Forms.RadioButton();
            this.radioFolderTypeTop = new System.Windows.Forms.RadioButton();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.messageSuccess = new System.Windows.Forms.Label();
            this.messageError = new System.Windows.Forms.Label();
            this.labelProgress = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.fromImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.watermark)).BeginInit();
            this.fromDirectory.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.fromImage);
            this.tabControl1.Controls.Add(this.fromDirectory);
            this.tabControl1.Location = new System.Drawing.Point(9, 10);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(380, 141);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // fromImage
            // 
            this.fromImage.Controls.Add(this.watermarkSourceText);
            this.fromImage.Controls.Add(this.btnPickImage);
            this.fromImage.Controls.Add(this.watermark);
            this.fromImage.Location = new System.Drawing.Point(4, 22);
            this.fromImage.Margin = new System.Windows.Forms.Padding(2);
            this.fromImage.Name = "fromImage";
            this.fromImage.Padding = new System.Windows.Forms.Padding(2);
            this.fromImage.Size = new System.Drawing.Size(372, 115);
            this.fromImage.TabIndex = 0;
            this.fromImage.Text = "来源于图片";
            this.fromImage.UseVisualStyleBackColor = true;
            this.fromImage.Click += new System.EventHandler(this.fromImage_Click);
            // 
            // watermarkSourceText
            // 
            this.watermarkSourceText.Location = new System.Drawing.Point(5, 86);
            this.watermarkSourceText.Name = "watermarkSourceText";
            this.watermarkSourceText.Size = new System.Drawing.Size(359, 21);
            this.watermarkSourceText.TabIndex = 2;
            this.watermarkSourceText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.watermarkSourceText_KeyUp);
            // 
            // btnPickImage
            // 
            this.btnPickImage.Location = new System.Drawing.Point(6, 29);
            this.btnPickImage.Margin = new System.Windows.Forms.Padding(2);
            this.btnPickImage.Name = "btnPickImage";
            this.btnPickImage.Size = new System.Drawing.Size(88, 29);
            this.btnPickImage.TabIndex = 0;
            this.btnPickImage.Text = "选择图片";
            this.btnPickImage.UseVisualStyleBackColor = true;
            this.btnPickImage.Click += new System.EventHandler(this.btnPickImage_Click);
            // 
            // watermark
            // 
            this.watermark.Location = new System.Drawing.Point(240, 8);
            this.watermark.Margin = new System.Windows.Forms.Padding(2);
            this.watermark.Name = "watermark";
            this.watermark.Size = new System.Drawing.Size(125, 70);
            this.watermark.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.watermark.TabIndex = 1;
            this.watermark.TabStop = false;
            // 
            // fromDirectory
            // 
            this.fromDirectory.Controls.Add(this.btnOpenWatermarkDir);
            this.fromDirectory.Controls.Add(this.watermarkDirText);
            this.fromDirectory.Location = new System.Drawing.Point(4, 22);
            this.fromDirectory.Margin = new System.Windows.Forms.Padding(2);
            this.fromDirectory.Name = "fromDirectory";
            this.fromDirectory.Padding = new System.Windows.Forms.Padding(2);
            this.fromDirectory.Size = new System.Drawing.Size(372, 115);
            this.fromDirectory.TabIndex = 1;
            this.fromDirectory.Text = "来源于文件夹";
            this.fromDirectory.UseVisualStyleBackColor = true;
            this.fromDirectory.Click += new System.EventHandler(this.fromDirectory_Click);
            // 
            // btnOpenWatermarkDir
            // 
            this.btnOpenWatermarkDir.Location = new System.Drawing.Point(287, 55);
            this.btnOpenWatermarkDir.Name = "btnOpenWatermarkDir";
            this.btnOpenWatermarkDir.Size = new System.Drawing.Size(78, 23);
            this.btnOpenWatermarkDir.TabIndex = 1;
            this.btnOpenWatermarkDir.Text = "选择文件夹";
            this.btnOpenWatermarkDir.UseVisualStyleBackColor = true;
            this.btnOpenWatermarkDir.Click += new System.EventHandler(this.btnOpenWatermarkDir_Click);
            // 
            // watermarkDirText
            // 
            this.watermarkDirText.Location = new System.Drawing.Point(8, 55);
            this.watermarkDirText.Name = "watermarkDirText";
            this.watermarkDirText.Size = new System.Drawing.Size(275, 21);
            this.watermarkDirText.TabIndex = 0;
            this.watermarkDirText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.watermarkDirText_KeyUp);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.percentText);
            this.groupBox1.Controls.Add(this.watermarkSize2);
            this.groupBox1.Controls.Add(this.watermarkSize1);
            this.groupBox1.Location = new System.Drawing.Point(9, 278);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(380, 67);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "水印大小";
            // 
            // percentText
            // 
            this.percentText.Location = new System.Drawing.Point(167, 29);
            this.percentText.Name = "percentText";
            this.percentText.Size = new System.Drawing.Size(45, 21);
            this.percentText.TabIndex = 2;
            this.percentText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.percentText_Input);
            this.percentText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.percentText_KeyUp);
            // 
            // watermarkSize2
            // 
            this.watermarkSize2.AutoSize = true;
            this.watermarkSize2.Location = new System.Drawing.Point(96, 31);
            this.watermarkSize2.Name = "watermarkSize2";
            this.watermarkSize2.Size = new System.Drawing.Size(59, 16);
            this.watermarkSize2.TabIndex = 1;
            this.watermarkSize2.Tag = "2";
            this.watermarkSize2.Text = "百分比";
            this.watermarkSize2.UseVisualStyleBackColor = true;
            this.watermarkSize2.CheckedChanged += new System.EventHandler(this.watermarkSize2_CheckedChanged);
            // 
            // watermarkSize1
            // 
            this.watermarkSize1.AutoSize = true;
            this.watermarkSize1.Checked = true;
            this.watermarkSize1.Location = new System.Drawing.Point(10, 31);
            this.watermarkSize1.Name = "watermarkSize1";
            this.watermarkSize1.Size = new System.Drawing.Size(59, 16);
            this.watermarkSize1.TabIndex = 0;
            this.watermarkSize1.TabStop = true;
            this.watermarkSize1.Tag = "1";
            this.watermarkSize1.Text = "原像素";
            this.watermarkSize1.UseVisualStyleBackColor = true;
            this.watermarkSize1.CheckedChanged += new System.EventHandler(this.watermarkSize1_CheckedChanged);
            // 
            // btnOpenSaveDir
            // 
            this.btnOpenSaveDir.Location = new System.Drawing.Point(291, 26);
            this.btnOpenSaveDir.Margin = new System.Windows.Forms.Padding(2);
            this.btnOpenSaveDir.Name = "btnOpenSaveDir";
            this.btnOpenSaveDir.Size = new System.Drawing.Size(78, 25);
            this.btnOpenSaveDir.TabIndex = 3;
            this.btnOpenSaveDir.Text = "选择文件夹";
            this.btnOpenSaveDir.UseVisualStyleBackColor = true;
            this.btnOpenSaveDir.Click += new System.EventHandler(this.btnOpenSaveDir_Click);
            // 
            // imageSaveText
            // 
            this.imageSaveText.Font = new System.Drawing.Font("宋体", 10F);
            this.imageSaveText.Location = new System.Drawing.Point(12, 27);
            this.imageSaveText.Margin = new System.Windows.Forms.Padding(2);
            this.imageSaveText.Name = "imageSaveText";
            this.imageSaveText.Size = new System.Drawing.Size(275, 23);
            this.imageSaveText.TabIndex = 2;
            this.imageSaveText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.imageSaveText_KeyUp);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(9, 546);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(380, 85);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            // 
            // btnAddWatermark
            // 
            this.btnAddWatermark.Location = new System.Drawing.Point(9, 422);
            this.btnAddWatermark.Name = "btnAddWatermark";
            this.btnAddWatermark.Size = new System.Drawing.Size(380, 31);
            this.btnAddWatermark.TabIndex = 6;
            this.btnAddWatermark.Text = "确定";
            this.btnAddWatermark.UseVisualStyleBackColor = true;
            this.btnAddWatermark.Click += new System.EventHandler(this.btnAddWatermark_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnOpenSaveDir);
            this.groupBox3.Controls.Add(this.imageSaveText);
            this.groupBox3.Location = new System.Drawing.Point(9, 351);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(380, 65);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "输出文件夹";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnOpenImageDir);
            this.groupBox2.Controls.Add(this.imageSourceText);
            this.groupBox2.Location = new System.Drawing.Point(9, 156);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(380, 61);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "待处理图片文件夹";
            // 
            // btnOpenImageDir
            // 
            this.btnOpenImageDir.Location = new System.Drawing.Point(291, 18);
            this.btnOpenImageDir.Name = "btnOpenImageDir";
            this.btnOpenImageDir.Size = new System.Drawing.Size(78, 26);
            this.btnOpenImageDir.TabIndex = 1;
            this.btnOpenImageDir.Text = "选择文件夹";
            this.btnOpenImageDir.UseVisualStyleBackColor = true;
            this.btnOpenImageDir.Click += new System.EventHandler(this.btnOpenImageDir_Click);
            // 
            // imageSourceText
            // 
            this.imageSourceText.Font = new System.Drawing.Font("宋体", 10F);
            this.imageSourceText.Location = new System.Drawing.Point(12, 20);
            this.imageSourceText.Name = "imageSourceText";
            this.imageSourceText.Size = new System.Drawing.Size(275, 23);
            this.imageSourceText.TabIndex = 0;
            this.imageSourceText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.imageSourceText_KeyUp);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioFolderTypeSub);
            this.groupBox4.Controls.Add(this.radioFolderTypeTop);
            this.groupBox4.Location = new System.Drawing.Point(9, 223);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(380, 49);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "文件夹类型";
            // 
            // radioFolderTypeSub
            // 
            this.radioFolderTypeSub.AutoSize = true;
            this.radioFolderTypeSub.Location = new System.Drawing.Point(96, 21);
            this.radioFolderTypeSub.Name = "radioFolderTypeSub";
            this.radioFolderTypeSub.Size = new System.Drawing.Size(47, 16);
            this.radioFolderTypeSub.TabIndex = 1;
            this.radioFolderTypeSub.Text = "二级";
            this.radioFolderTypeSub.UseVisualStyleBackColor = true;
            this.radioFolderTypeSub.CheckedChanged += new System.EventHandler(this.radioFolderTypeSub_CheckedChanged);
            // 
            // radioFolderTypeTop
            // 
            this.radioFolderTypeTop.AutoSize = true;
            this.radioFolderTypeTop.Checked = true;
            this.radioFolderTypeTop.Location = new System.Drawing.Point(12, 21);
            this.radioFolderTypeTop.Name = "radioFolderTypeTop";
            this.radioFolderTypeTop.Size = new System.Drawing.Size(47, 16);
            this.radioFolderTypeTop.TabIndex = 0;
            this.radioFolderTypeTop.TabStop = true;
            this.radioFolderTypeTop.Text = "一级";
            this.radioFolderTypeTop.UseVisualStyleBackColor = true;
            this.radioFolderTypeTop.CheckedChanged += new System.EventHandler(this.radioFolderTypeTop_CheckedChanged);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(9, 480);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(380, 20);
            this.progressBar1.TabIndex = 10;
            // 
            // messageSuccess
            // 
            this.messageSuccess.Font = new System.Drawing.Font("宋体", 9F);
            this.messageSuccess.ForeColor = System.Drawing.Color.Green;
            this.messageSuccess.Location = new System.Drawing.Point(135, 503);
            this.messageSuccess.Name = "messageSuccess";
            this.messageSuccess.Size = new System.Drawing.Size(120, 16);
            this.messageSuccess.TabIndex = 11;
            this.messageSuccess.Text = "label1";
            this.messageSuccess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // messageError
            // 
            this.messageError.Font = new System.Drawing.Font("宋体", 9F);
            this.messageError.ForeColor = System.Drawing.Color.Red;
            this.messageError.Location = new System.Drawing.Point(135, 524);
            this.messageError.Name = "messageError";
            this.messageError.Size = new System.Drawing.Size(120, 16);
            this.messageError.TabIndex = 12;
            this.messageError.Text = "label1";
            this.messageError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelProgress
            // 
            this.labelProgress.Location = new System.Drawing.Point(135, 465);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(120, 14);
            this.labelProgress.TabIndex = 13;
            this.labelProgress.Text = "label1";
            this.labelProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BatchWatermark
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(397, 643);
            this.Controls.Add(this.labelProgress);
            this.Controls.Add(this.messageError);
            this.Controls.Add(this.messageSuccess);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnAddWatermark);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchWatermark";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量添加水印";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BatchWatermark_FormClosing);
            this.Load += new System.EventHandler(this.BatchWatermark_Load);
            this.tabControl1.ResumeLayout(false);
            this.fromImage.ResumeLayout(false);
            this.fromImage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.watermark)).EndInit();
            this.fromDirectory.ResumeLayout(false);
            this.fromDirectory.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage fromImage;
        private System.Windows.Forms.TabPage fromDirectory;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Button btnOpenSaveDir;
        private System.Windows.Forms.TextBox imageSaveText;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton watermarkSize2;
        private System.Windows.Forms.RadioButton watermarkSize1;
        private System.Windows.Forms.TextBox percentText;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button btnAddWatermark;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox watermarkSourceText;
        private System.Windows.Forms.Button btnPickImage;
        private System.Windows.Forms.PictureBox watermark;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnOpenImageDir;
        private System.Windows.Forms.TextBox imageSourceText;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radioFolderTypeSub;
        private System.Windows.Forms.RadioButton radioFolderTypeTop;
        private System.Windows.Forms.Button btnOpenWatermarkDir;
        private System.Windows.Forms.TextBox watermarkDirText;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label messageSuccess;
        private System.Windows.Forms.Label messageError;
        private System.Windows.Forms.Label labelProgress;
    }
}
