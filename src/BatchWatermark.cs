/*
 * Stamps a watermark image onto the bottom-right corner of every image in a folder and saves the
 * results as JPEG to an output folder. The event handlers copy dialog choices and typed text into
 * private fields, and btnAddWatermark_Click reads only those fields. It then walks either the
 * folder's own files or one level of subfolders, and calls overlayImage for each file. The
 * watermark comes either from one chosen image (tab 0) or from a file with the same name, or the
 * same subfolder and name, in a watermark folder (tab 1). appStart and appEnd bracket a run; the
 * isProcessing flag they set is what FormClosing uses to block closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace BatchWatermark
{
    public partial class BatchWatermark : Form
    {
        /// <summary>
        /// Path of the single watermark used when tab 0 is selected; filled by btnPickImage_Click,
        /// watermarkSourceText_KeyUp or Load.
        /// </summary>
        private string watermarkImage = "";
        private string watermarkDir = "";
        private string imageDir = "";
        /// <summary>
        /// 1 draws the watermark at its own pixel size, 2 scales it by watermarkPercent; set by the
        /// two size radio handlers.
        /// </summary>
        private int watermarkSize = 1;
        /// <summary>
        /// Whole-number percentage applied to both watermark dimensions when watermarkSize is 2; it
        /// stays 0 until a number is typed, and 0 makes every overlay fail.
        /// </summary>
        private int watermarkPercent = 0;
        /// <summary>
        /// 1 processes files directly inside imageDir, 2 processes the files inside each immediate
        /// subfolder of imageDir.
        /// </summary>
        private int imageFolderType = 1;
        private string imageSaveDir = "";
        /// <summary>
        /// Mirrors tabControl1.SelectedIndex: 0 for a single watermark image, 1 for a watermark
        /// folder matched by file name.
        /// </summary>
        private int currentTabPage;
        private int CurrentTabPage {
            get { return this.currentTabPage; }
            set { currentTabPage = value; }
        }
        /// <summary>
        /// True between appStart and appEnd; BatchWatermark_FormClosing reads it to refuse some
        /// close requests.
        /// </summary>
        private bool isProcessing = false;
        public BatchWatermark()
        {
            InitializeComponent();
        }

        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Returns true only when a composite was written to imageSave, and false when either file
        /// is not a decodable image or the watermark does not fit. Other exceptions, such as a
        /// missing file or a failed Save, propagate to the caller.
        /// </summary>
        private bool overlayImage(string imageFrom,string imageWater,string imageSave){
            
            System.Drawing.Image img = null;
            System.Drawing.Image water = null;
            try
            {
                // Image.FromFile throws OutOfMemoryException for files it cannot decode, which is
                // why that is the exception caught below.
                img = System.Drawing.Image.FromFile(imageFrom);
                water = System.Drawing.Image.FromFile(imageWater);
            }
            catch (OutOfMemoryException)
            {
                //不是图片的文件, 算作合成失败
                if (img != null)
                {
                    // If the source loaded but the watermark failed, the source is released here
                    // so its file is not left locked.
                    img.Dispose();
                }
                return false;
            }

            int imgWidth = img.Width;
            int imgHeight = img.Height;

            int waterWidth = water.Width;
            int waterHeight = water.Height;
            //按百分比缩放水印
            if (watermarkSize == 2)
            {
                // Integer arithmetic truncates: a 205x99 watermark at 50% becomes 102x49.
                waterWidth = waterWidth * watermarkPercent / 100;
                waterHeight = waterHeight * watermarkPercent / 100;
            }

            //生成水印的坐标
            int x = imgWidth - waterWidth;
            // x and y are the top-left corner that puts the watermark flush with the bottom-right
            // corner. With an 800x600 image and a 100x50 watermark, it is drawn at (700, 550).
            int y = imgHeight - waterHeight;
            bool flag = false;
            // Both offsets must be strictly positive, so a watermark as wide or as tall as the
            // image is rejected; zero sizes, such as a 0% scale, are rejected too.
            if (x > 0 && y > 0 && waterWidth > 0 && waterHeight > 0)
            {
                // Drawing onto a new bitmap of the source's size, rather than onto the source
                // image, lets the composite be saved while the source file is still open.
                System.Drawing.Image newImg = new System.Drawing.Bitmap(imgWidth, imgHeight);
                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(newImg))
                {
                    graphics.DrawImage(img, new System.Drawing.Point(0, 0));
                    // Drawing into a rectangle stretches the watermark to the possibly scaled size
                    // computed above.
                    graphics.DrawImage(water, new System.Drawing.Rectangle(x, y, waterWidth, waterHeight));
                    graphics.Dispose();
                }
                // Output is always JPEG, whatever extension the saved file name keeps.
                newImg.Save(imageSave, ImageFormat.Jpeg);
                flag = true;
                newImg.Dispose();
            }

            img.Dispose();
            water.Dispose();
            return flag;
        }

        private void fromImage_Click(object sender, EventArgs e)
        {
            Console.WriteLine("来源于图片");
        }

        private void fromDirectory_Click(object sender, EventArgs e)
        {
            Console.WriteLine("来源于文件夹");
        }

        private void btnPickImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            //允许选择一个或者多个文件
            openFileDialog.Multiselect = true;
            openFileDialog.Title = "请选择文件";
            openFileDialog.Filter = "图片格式|*.jpg;*.png";
            //判断用户是否点击了选择按钮
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = openFileDialog.FileName;
                watermark.ImageLocation = fileName;
                watermarkSourceText.Text = fileName;
                watermarkImage = fileName;
            }
        }

        private void btnOpenImageDir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = "请选择图片来源路径";
            // The dialog sets both the text box and the field, because the field otherwise only
            // changes on a key release in the text box.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                string dirPath = folderBrowserDialog.SelectedPath;
                imageSourceText.Text = dirPath;
                imageDir = dirPath;
            }
        }

        private void btnOpenSaveDir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = "请选择图片保存路径";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                string dirPath = folderBrowserDialog.SelectedPath;
                imageSaveText.Text = dirPath;
                imageSaveDir = dirPath;
            }
        }

        private void percentText_Input(object sender, KeyPressEventArgs e)
        {
            //控制只能输入数字
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != '\r' && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Switches to original-pixel size and hides the percent box, which only matters in percent
        /// mode.
        /// </summary>
        private void watermarkSize1_CheckedChanged(object sender, EventArgs e)
        {
            watermarkSize = 1;
            percentText.Hide();
        }

        private void watermarkSize2_CheckedChanged(object sender, EventArgs e)
        {
            watermarkSize = 2;
            percentText.Show();
        }

        /// <summary>
        /// Checks the paths, then processes every file synchronously on the UI thread, updating the
        /// progress bar per file or per subfolder. It finally shows success and failure counts, the
        /// list of failures and the elapsed time.
        /// </summary>
        private void btnAddWatermark_Click(object sender, EventArgs e)
        {
            //处理保证文件夹不为空

            if (imageDir == "")
            {
                MessageBox.Show("请选择待添加水印图片文件夹", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // An empty imageSaveDir also fails the next existence check, so an unset output folder
            // reports "folder does not exist".
            if (!System.IO.Directory.Exists(imageDir))
            {
                MessageBox.Show(imageDir + " 文件夹不存在", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!System.IO.Directory.Exists(imageSaveDir))
            {
                MessageBox.Show(imageSaveDir + " 文件夹不存在", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //去除保结尾的空格 和 "\\" 符号
            imageDir = imageDir.TrimEnd('.', '*', '\\', ' ');
            imageSaveDir = imageSaveDir.TrimEnd('.', '*', '\\', ' ');
            switch (CurrentTabPage)
            {
                case 0:

                    // Tab 0 validates the single watermark file, then jumps into case 1 to share
                    // the batch code.
                    if (watermarkImage == "")
                    {
                        MessageBox.Show("请选择水印图片", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (!System.IO.File.Exists(watermarkImage))
                    {
                        MessageBox.Show("文件:" + watermarkImage + " 不存在", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Case 1 is reached from both tabs, so the watermarkDir checks are guarded by
                    // CurrentTabPage == 1 and are skipped for tab 0.
                    goto case 1;
                case 1:
                    //处理保证文件夹不为空

                    if (CurrentTabPage == 1 && watermarkDir == "")
                    {
                        MessageBox.Show("请选择保存水印图片的文件夹", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (CurrentTabPage == 1 && !System.IO.Directory.Exists(watermarkDir))
                    {
                        MessageBox.Show(watermarkDir + " 文件夹不存在", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    //去除保结尾的空格 和 "\\" 符号
                    watermarkDir = watermarkDir.TrimEnd('.', '*', '\\', ' ');

                    //计数器
                    int processed = 0;
                    int success = 0;
                    List<string> errorList = new List<string>();

                    //设置进度条
                    progressBar1.Minimum = 0;

                    //计时器
                    System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();


                    //水印图片合并操作
                    this.progressBar1.Value = 0;
                    this.progressBar1.Step = 1;
                    //获取路径下所有文件
                    try
                    {
                        // Folder type 1: one progress step per file directly in imageDir;
                        // subfolders are not entered.
                        if (imageFolderType == 1)
                        {
                            System.IO.DirectoryInfo TheFolder = new System.IO.DirectoryInfo(imageDir);
                            System.IO.FileInfo[] thefileInfo = TheFolder.GetFiles();
                            //检查文件夹下有无文件
                            if(thefileInfo.Length == 0)
                            {
                                MessageBox.Show("待添加水印图片文件夹下没有图片", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // This return inside the try still runs the finally, so appEnd
                                // runs even though appStart has not; results and timing are not
                                // shown.
                                return;
                            }
                            int length = thefileInfo.Length;
                            this.progressBar1.Maximum = length;

                            //遍历所有图片
                            appStart();
                            foreach (System.IO.FileInfo file in thefileInfo)
                            {
                                
                                processed++;

                                //水印图片路径
                                string watermark = CurrentTabPage == 0 ? watermarkImage : System.IO.Path.Combine(watermarkDir, file.Name);
                                //原图路径
                                string org = file.FullName;

                                //检查有无水印图片对应的原图
                                if (System.IO.File.Exists(watermark))
                                {
                                    //将图片和水印合并

                                    string savePath = System.IO.Path.Combine(imageSaveDir, file.Name);
                                    // The output keeps the source's file name inside imageSaveDir,
                                    // but the content is JPEG whatever the extension.
                                    if (overlayImage(org, watermark, savePath))
                                    {
                                        success++;
                                    }
                                    else
                                    {
                                        errorList.Add("合成失败:" + org);
                                    }
                                }
                                else
                                {
                                    errorList.Add("找不到对应水印图片:" + org);
                                }

                                //进度条
                                this.progressBar1.PerformStep();
                                // The loop blocks the message queue, so Refresh is what repaints
                                // the label during the run.
                                labelProgress.Text = processed + "/" + length;
                                labelProgress.Refresh();
                            }
                        }

                        // Folder type 2: one progress step per immediate subfolder, however many
                        // files it holds, so an empty subfolder still advances the bar.
                        if (imageFolderType == 2)
                        {

                            //检查文件夹下有无文件
                            string[] dirs = System.IO.Directory.GetDirectories(imageDir);
                            if (dirs.Length == 0)
                            {
                                MessageBox.Show("待添加水印图片文件夹下没有文件夹", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            int length = dirs.Length;
                            this.progressBar1.Maximum = length;
                            appStart();
                            foreach (string dir in dirs)
                            {

                                processed++;
                                string dirName = System.IO.Path.GetFileName(dir);

                                //检查保存文件夹存不存在,不存在就创建
                                string saveDirParent = System.IO.Path.Combine(imageSaveDir, dirName);
                                if (!System.IO.Directory.Exists(saveDirParent))
                                {
                                    // Each source subfolder gets a subfolder of the same name
                                    // under imageSaveDir.
                                    System.IO.Directory.CreateDirectory(saveDirParent);
                                }

                                //获取该文件里所有图片
                                System.IO.DirectoryInfo TheFolder = new System.IO.DirectoryInfo(dir);
                                System.IO.FileInfo[] thefileInfo = TheFolder.GetFiles();
                                //遍历该文件夹下所有图片
                                foreach (System.IO.FileInfo file in thefileInfo)
                                {

                                    
                                    //水印图片路径
                                    string watermark = CurrentTabPage == 0 ? watermarkImage : System.IO.Path.Combine(watermarkDir, dirName, file.Name);
                                    //原图路径
                                    string org = file.FullName;

                                    //检查有无水印图片对应的原图
                                    if (System.IO.File.Exists(watermark))
                                    {
                                        //将图片和水印合并

                                        string savePath = System.IO.Path.Combine(saveDirParent, file.Name);
                                        if (overlayImage(org, watermark, savePath))
                                        {
                                            success++;
                                        }
                                        else
                                        {
                                            errorList.Add("合成失败:" + org);
                                        }
                                    }
                                    else
                                    {
                                        errorList.Add("找不到对应水印图片:" + org);
                                    }


                                }

                                //进度条
                                this.progressBar1.PerformStep();
                                labelProgress.Text = "文件夹: " + processed + "/" + length;
                                labelProgress.Refresh();
                            }

                        }
                    }
                    finally
                    {
                        // Runs on normal completion, on early returns and when overlayImage
                        // throws, so the button and isProcessing are always restored.
                        appEnd();
                    }

                    messageSuccess.Text = success.ToString() + "张添加成功";
                    // Missing watermarks and failed overlays are counted together as failures.
                    messageError.Text = errorList.Count.ToString() + "张添加失败";
                    string showText = String.Join("\n", errorList.ToArray());
                    richTextBox1.Text = showText;


                    //显示时间
                    stopWatch.Stop();
                    // Integer division drops the fraction: 83500 ms becomes 83 s and prints
                    // "01:23". The mm\:ss format omits hours, so 3700 s prints "01:40".
                    long seconds = stopWatch.ElapsedMilliseconds / 1000;
                    TimeSpan ts = TimeSpan.FromSeconds(seconds);
                    string timetext = ts.ToString(@"mm\:ss");

                    MessageBox.Show("文件处理完毕!耗时:" + timetext, "", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    break;
                // Only two tab pages exist, so CurrentTabPage is always 0 or 1 here.
                default:
                    break;
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Load sets SelectedIndex to 1, which raises this event, so CurrentTabPage starts as 1
            // rather than its default of 0.
            CurrentTabPage = tabControl1.SelectedIndex;
        }

        private void btnOpenWatermarkDir_Click(object sender, EventArgs e)
        {

            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = "请选择水印文件夹";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                string dirPath = folderBrowserDialog.SelectedPath;
                watermarkDirText.Text = dirPath;
                watermarkDir = dirPath;
            }
        }

        /// <summary>
        /// Sets the initial UI state and prefills the text boxes together with their matching
        /// fields, so a run can start without any input.
        /// </summary>
        private void BatchWatermark_Load(object sender, EventArgs e)
        {

            //默认水印原像素
            watermarkSize1.Checked = true;
            percentText.Hide();

            //解决进度条背景变黑问题
            labelProgress.BackColor = System.Drawing.Color.Transparent;

            //清空消息
            messageSuccess.Text = "";
            messageError.Text = "";
            labelProgress.Text = "";

            //测试用表单默认值
            string defWarterImage = "C:\\Users\\Admin\\Desktop\\watermark.jpg";
            string defImgDir = "D:\\Share\\comic watermark\\water\\2073";
            string defWatermarkDir = "D:\\已去水印\\2073";
            string defImageSaveDir = "C:\\Users\\Admin\\Desktop\\paste";

            watermarkSourceText.Text = defWarterImage;
            watermarkImage = defWarterImage;

            imageSourceText.Text = defImgDir;
            imageDir = defImgDir;

            watermark.ImageLocation = defWarterImage;

            // Raises SelectedIndexChanged, which switches the batch to watermark-folder mode.
            tabControl1.SelectedIndex = 1;

            watermarkDirText.Text = defWatermarkDir;
            watermarkDir = defWatermarkDir;

            imageSaveText.Text = defImageSaveDir;
            imageSaveDir = defImageSaveDir;

        }


        /// <summary>
        /// These KeyUp handlers copy text box contents into fields on each key release; text
        /// changed without a key release does not reach the fields.
        /// </summary>
        private void watermarkSourceText_KeyUp(object sender, KeyEventArgs e)
        {
            watermarkImage = watermarkSourceText.Text;
        }

        private void imageSourceText_KeyUp(object sender, KeyEventArgs e)
        {
            imageDir = imageSourceText.Text;
        }

        private void percentText_KeyUp(object sender, KeyEventArgs e)
        {
            int percent;
            // Empty or unparsable text fails TryParse, so the previous percentage is kept.
            if (Int32.TryParse(percentText.Text, out percent))
            {
                watermarkPercent = percent;
            }
        }

        private void watermarkDirText_KeyUp(object sender, KeyEventArgs e)
        {
            watermarkDir = watermarkDirText.Text;
        }

        private void imageSaveText_KeyUp(object sender, KeyEventArgs e)
        {
            imageSaveDir = imageSaveText.Text;
        }

        private void radioFolderTypeTop_CheckedChanged(object sender, EventArgs e)
        {
            imageFolderType = 1;
        }

        private void radioFolderTypeSub_CheckedChanged(object sender, EventArgs e)
        {
            imageFolderType = 2;
        }

        /// <summary>
        /// While a run is active, closing by the user or an owner form is refused with a message
        /// and MDI closing is refused silently. Application exit, Task Manager and Windows shutdown
        /// are allowed, and CloseReason.None leaves Cancel unchanged.
        /// </summary>
        private void BatchWatermark_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isProcessing == true)
            {
                switch (e.CloseReason)
                {
                    case CloseReason.ApplicationExitCall:
                        e.Cancel = false;
                        break;
                    case CloseReason.FormOwnerClosing:
                        MessageBox.Show("软件正在执行中,无法退出", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        break;
                    case CloseReason.MdiFormClosing:
                        e.Cancel = true;
                        break;
                    case CloseReason.None:
                        break;
                    case CloseReason.TaskManagerClosing:
                        e.Cancel = false;
                        break;
                    case CloseReason.UserClosing:
                        MessageBox.Show("软件正在执行中,无法退出", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        break;
                    case CloseReason.WindowsShutDown:
                        e.Cancel = false;
                        break;
                }
            }
            else
            {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// Marks a run as active, locks the start button and clears the previous run's progress and
        /// result labels; it must run before the loop starts.
        /// </summary>
        private void appStart()
        {
            isProcessing = true;
            btnAddWatermark.Enabled = false;
            btnAddWatermark.Text = "处理中";
            // The click handler keeps the UI thread busy, so the new button state is painted here
            // explicitly.
            btnAddWatermark.Refresh();
            //refresh
            this.progressBar1.Value = 0;
            labelProgress.Text = "";
            messageSuccess.Text = "";
            messageError.Text = "";
        }

        /// <summary>
        /// Reverses appStart's flag and button state; it leaves the result labels for the summary
        /// that follows.
        /// </summary>
        private void appEnd()
        {
            isProcessing = false;
            btnAddWatermark.Enabled = true;
            btnAddWatermark.Text = "确定";
            btnAddWatermark.Refresh();
        }
        
    }

}
