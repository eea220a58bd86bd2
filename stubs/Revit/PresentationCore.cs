// 替身：WPF（PresentationCore.dll）的 ImageSource 与 BitmapImage，Mono 中没有 WPF（非 Microsoft 原件）。
// 与 WPF 相同，图像文件不存在时抛出异常。
using System.IO;

namespace System.Windows.Media
{
    public abstract class ImageSource
    {
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage : ImageSource
    {
        public BitmapImage(Uri uriSource)
        {
            if (!File.Exists(uriSource.LocalPath)) throw new FileNotFoundException("找不到图像文件", uriSource.LocalPath);
            UriSource = uriSource;
        }

        public Uri UriSource { get; private set; }
    }
}
