/*
 * Drives the BatchWatermark form end to end in xUnit. Each test builds solid-colour JPEGs in a
 * fresh temp folder, fills the form's text boxes and radio buttons by control name, and clicks the
 * add button. It then checks both the written files and the form's result labels. Every click, and
 * the final close, goes through CloseBoxes, which dismisses modal message boxes and records their
 * titles in boxes so tests can assert which dialogs appeared. xUnit creates a new instance per
 * test, so each test gets its own form and folder, both removed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// 像用户一样操作窗体:输入路径、选择单选框、点击确定,并关闭弹出的消息框
public class BatchWatermarkTests : IDisposable
{
    /// <summary>
    /// A GUID name keeps each test's files apart; everything the tests create lives under it, and
    /// Dispose deletes it recursively.
    /// </summary>
    private readonly string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    private readonly BatchWatermark.BatchWatermark form = new BatchWatermark.BatchWatermark();
    //已关闭的消息框标题
    private readonly List<string> boxes = new List<string>();

    public BatchWatermarkTests()
    {
        Directory.CreateDirectory(root);
        form.Show();
    }

    public void Dispose()
    {
        // Closing goes through CloseBoxes so that any dialog shown while the form closes is
        // dismissed instead of blocking the test.
        CloseBoxes(form.Close);
        Directory.Delete(root, true);
    }

    [Fact]
    public void StartsWithTitleTabAndIcon()
    {
        Assert.Equal("批量添加水印", form.Text);
        Assert.Equal("来源于文件夹", Find<TabControl>("tabControl1").SelectedTab.Text);
        //占位图标是透明的, Mono 的默认图标不是
        Assert.Equal(0, form.Icon.ToBitmap().GetPixel(8, 8).A);
    }

    [Fact]
    public void WatermarkFolderTopLevel()
    {
        string images = Image("images", "a.jpg", "b.jpg", "c.jpg");
        string marks = Watermark("marks", "a.jpg", "b.jpg");
        string output = Folder("output");

        Run(images, marks, output);

        AssertWatermarked(Path.Combine(output, "a.jpg"), 50, 40);
        AssertWatermarked(Path.Combine(output, "b.jpg"), 50, 40);
        // c.jpg has no watermark with the same name, so it counts as the one failure and nothing
        // is written for it.
        Assert.False(File.Exists(Path.Combine(output, "c.jpg")));
        Assert.Equal("2张添加成功", Find<Label>("messageSuccess").Text);
        Assert.Equal("1张添加失败", Find<Label>("messageError").Text);
        Assert.Equal("找不到对应水印图片:" + Path.Combine(images, "c.jpg"), Find<RichTextBox>("richTextBox1").Text);
        // Exactly one dialog, with an empty title, appears after the run.
        Assert.Equal(new[] { "" }, boxes);
    }

    [Fact]
    public void WatermarkFolderSubfolders()
    {
        string images = Folder("images");
        Image(Path.Combine("images", "x"), "a.jpg");
        Image(Path.Combine("images", "y"), "b.jpg");
        Watermark(Path.Combine("marks", "x"), "a.jpg");
        Watermark(Path.Combine("marks", "y"), "b.jpg");
        string output = Folder("output");
        // In sub mode the x and y subfolders are expected to be mirrored into the output folder.
        Find<RadioButton>("radioFolderTypeSub").Checked = true;

        Run(images, Path.Combine(root, "marks"), output);

        AssertWatermarked(Path.Combine(output, "x", "a.jpg"), 50, 40);
        AssertWatermarked(Path.Combine(output, "y", "b.jpg"), 50, 40);
        Assert.Equal("2张添加成功", Find<Label>("messageSuccess").Text);

        //输出文件夹下有同名文件,无法创建子文件夹:出错后按钮仍可再点
        Image(Path.Combine("images", "z"), "c.jpg");
        File.WriteAllText(Path.Combine(output, "z"), "");
        Assert.Throws<IOException>(() => Run(images, Path.Combine(root, "marks"), output));
        // The IOException comes out of the click itself; the button must still be enabled
        // afterwards so the user can retry.
        Assert.True(Find<Button>("btnAddWatermark").Enabled);
    }

    [Fact]
    public void EmptyImageFolderShowsErrorAndWritesNothing()
    {
        string marks = Watermark("marks", "a.jpg");
        string output = Folder("output");

        //一级:文件夹下没有图片
        Run(Folder("empty"), marks, output);
        //二级:文件夹下只有图片,没有子文件夹
        Find<RadioButton>("radioFolderTypeSub").Checked = true;
        Run(Image("flat", "a.jpg"), marks, output);

        // Each of the two runs shows one dialog titled 错误, and neither run writes anything.
        Assert.Equal(new[] { "错误", "错误" }, boxes);
        Assert.Empty(Directory.GetFileSystemEntries(output));
    }

    [Fact]
    public void WatermarkImageOnEveryImage()
    {
        string images = Image("images", "a.jpg", "b.jpg");
        File.WriteAllText(Path.Combine(images, "notes.txt"), "不是图片");
        string mark = Path.Combine(Watermark("marks", "mark.jpg"), "mark.jpg");
        string output = Folder("output");
        // Tab 0 takes a single watermark file, so the watermark folder is passed empty.
        Find<TabControl>("tabControl1").SelectedIndex = 0;
        Type("watermarkSourceText", mark);

        Run(images, "", output);

        AssertWatermarked(Path.Combine(output, "a.jpg"), 50, 40);
        AssertWatermarked(Path.Combine(output, "b.jpg"), 50, 40);
        // The text file cannot be combined as an image and is the only failure listed.
        Assert.Equal("合成失败:" + Path.Combine(images, "notes.txt"), Find<RichTextBox>("richTextBox1").Text);
    }

    [Fact]
    public void PercentScalesWatermark()
    {
        string images = Image("images", "a.jpg");
        string marks = Watermark("marks", "a.jpg");
        string output = Folder("output");
        Find<RadioButton>("watermarkSize2").Checked = true;

        //没有输入百分比:水印为零大小,算作失败
        Run(images, marks, output);
        Assert.Equal("0张添加成功", Find<Label>("messageSuccess").Text);
        Assert.False(File.Exists(Path.Combine(output, "a.jpg")));

        Type("percentText", "50");
        Run(images, marks, output);

        // 50 percent of the 50x40 watermark gives 25x20, still anchored at the bottom-right
        // corner.
        AssertWatermarked(Path.Combine(output, "a.jpg"), 25, 20);
    }

    private T Find<T>(string name) where T : Control
    {
        // Searches nested containers too; a missing name throws IndexOutOfRangeException at the
        // [0].
        return (T)form.Controls.Find(name, true)[0];
    }

    //设置文本后触发 KeyUp,如同按键输入
    private void Type(string name, string text)
    {
        TextBox textBox = Find<TextBox>(name);
        textBox.Text = text;
        // OnKeyUp is protected, so it is reached by reflection; setting Text alone raises
        // TextChanged but not KeyUp.
        typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(textBox, new object[] { new KeyEventArgs(Keys.End) });
    }

    //输入三个文件夹并点击确定
    private void Run(string images, string marks, string output)
    {
        Type("imageSourceText", images);
        Type("watermarkDirText", marks);
        Type("imageSaveText", output);
        CloseBoxes(Find<Button>("btnAddWatermark").PerformClick);
    }

    //计时器关闭操作中弹出的每个消息框
    private void CloseBoxes(Action action)
    {
        // A Windows Forms timer ticks on the UI thread, so it fires only while a message loop
        // runs, such as the one a modal message box runs. The 100 ms ticks therefore land inside
        // any dialog the action opens. Disposing the timer after the action returns, or throws,
        // stops further ticks.
        using (Timer timer = new Timer { Interval = 100 })
        {
            timer.Tick += (sender, e) =>
            {
                // ToList takes a snapshot because closing a form changes Application.OpenForms
                // during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    boxes.Add(box.Text);
                    box.Close();
                }
            };
            timer.Start();
            action();
        }
    }

    private string Folder(string name)
    {
        return Directory.CreateDirectory(Path.Combine(root, name)).FullName;
    }

    private string Image(string folder, params string[] names)
    {
        // Sources are 200x150 red and watermarks 50x40 blue, so the colour of a pixel in the
        // output tells which image it came from.
        return Draw(folder, 200, 150, Color.Red, names);
    }

    private string Watermark(string folder, params string[] names)
    {
        return Draw(folder, 50, 40, Color.Blue, names);
    }

    /// <summary>
    /// Writes one solid-colour JPEG of the given size per name into a folder under root and returns
    /// that folder's full path.
    /// </summary>
    private string Draw(string folder, int width, int height, Color color, string[] names)
    {
        string dir = Folder(folder);
        foreach (string name in names)
        {
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(color);
                }
                bitmap.Save(Path.Combine(dir, name), ImageFormat.Jpeg);
            }
        }
        return dir;
    }

    //右下角 width x height 为水印的蓝色,其左上方仍是原图的红色
    private static void AssertWatermarked(string path, int width, int height)
    {
        using (Bitmap bitmap = new Bitmap(path))
        {
            Assert.Equal(ImageFormat.Jpeg.Guid, bitmap.RawFormat.Guid);
            // For 50x40, blue is sampled at (175, 130), red at (147, 107) diagonally outside the
            // corner and red at (175, 107) just above the mark. 200 and 150 are the size of every
            // source image from Image.
            Assert.True(Near(Color.Blue, bitmap.GetPixel(200 - width / 2, 150 - height / 2)));
            // The 3-pixel margin keeps the red samples off the border, where JPEG compression
            // mixes the two colours.
            Assert.True(Near(Color.Red, bitmap.GetPixel(200 - width - 3, 150 - height - 3)));
            Assert.True(Near(Color.Red, bitmap.GetPixel(200 - width / 2, 150 - height - 3)));
        }
    }

    private static bool Near(Color expected, Color actual)
    {
        // JPEG is lossy, so each channel only has to be within 39 of the expected value; for
        // example, red (255,0,0) accepts (230,20,10).
        return Math.Abs(expected.R - actual.R) < 40 && Math.Abs(expected.G - actual.G) < 40 && Math.Abs(expected.B - actual.B) < 40;
    }
}
