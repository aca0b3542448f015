using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

// 像 Program 一样创建并显示窗体
public class BatchWatermarkTests : IDisposable
{
    private readonly string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    private readonly BatchWatermark.BatchWatermark form = new BatchWatermark.BatchWatermark();

    public BatchWatermarkTests()
    {
        Directory.CreateDirectory(root);
        form.Show();
    }

    public void Dispose()
    {
        form.Close();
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

    private T Find<T>(string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }
}
