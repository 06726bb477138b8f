/*
 * Builds WPF image sources, either from images embedded under this assembly's resources/images
 * folder through a pack URI, or from an absolute file path.
 */
using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Autodesk.Revit.UI;

namespace RaltaVex.classes
{

    public static class Utility
    {
        public static ImageSource LoadBitmapFromResource(string filename)
        {
            // Any failure, such as a bad URI or a resource that cannot be loaded here, yields null
            // instead of an exception.
            try
            {
                var name = typeof(Utility).Assembly.GetName().Name;
                if (name == null || string.IsNullOrWhiteSpace(name))
                {
                    return null;
                }

                Uri resource = new Uri("pack://application:,,,/" + name + ";component/resources/images/" + filename, UriKind.Absolute);
                return new BitmapImage(resource);
            }
            catch (Exception)
            {
                return null;
            }
        }
        
        public static ImageSource LoadBitmap(string path)
        {
            var bmp = new BitmapImage();
            bmp.BeginInit();
            bmp.UriSource = new Uri(path, UriKind.Absolute);
            // OnLoad reads the whole file during EndInit, so the file is not kept open after the
            // image is returned.
            bmp.CacheOption = BitmapCacheOption.OnLoad;
            bmp.EndInit();
            return bmp;
        }
    }
}
