using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;

namespace EvnoTec.Windows
{
    /// <summary>
    /// Defines the visual style for the TaskDialog.
    /// </summary>
    internal sealed class VisualStyle
    {
        /// <summary>
        /// Layout constants for the task dialog, in WPF device-independent units of 1/96 inch.
        /// </summary>
        public static double ContentVerticalSpacing { get; } = 20.0;
        public static double ContentHorizontalSpacing { get; } = 10.0;
        public static double ProgressBarHeight { get; } = 18.0;
        public static double ProgressBarVerticalSpacing { get; } = 10.0;
        public static double RadioButtonVerticalSpacing { get; } = 10.0;
        public static double RadioButtonLeftMargin { get; } = 12.0;
        public static double ContentAreaMargin { get; } = 10.0;
        public static double ButtonAreaMargin { get; } = 10.0;
        public static double FooterAreaMargin { get; } = 10.0;
        public static double ExpandedAreaMargin { get; } = 10.0;
        public static double ButtonAreaVerticalSpacing { get; } = 5.0;
        public static double ButtonAreaHorizontalSpacing { get; } = 5.0;
        public static double ButtonWidth { get; } = 70.0;
        public static double ButtonMargin { get; } = 5.0;

        /// <summary>
        /// The FooterAreaBackground property returns the SolidColorBrush that colors the background of the Footer area.
        /// The brush color is determined by the SystemColors.
        /// </summary>
        public static Brush FooterAreaBackground
        {
            // The system brush is read on each access, so the footer follows the current Windows
            // colour scheme.
            get { return SystemColors.ControlBrush; }
        }

        /// <summary>
        /// The DividerLineColor property returns the SolidColorBrush that colors the divider lines which
        /// separate the different areas within the TaskDialog.
        /// The brush color is determined by the SystemColors.
        /// </summary>
        public static Brush DividerLineColor
        {
            get { return SystemColors.ControlDarkDarkBrush; }
        }

        private VisualStyle() { }

        /// <summary>
        /// Gets the specified style by retrieving it out of the ComponentManager.Resources dictionary.
        /// </summary>
        /// <param name="sKey">The key of the style to find in the ComponentManager.Resources dictionary.</param>
        /// <returns>Style object.</returns>
        public static Style GetStyle(string sKey)
        {
            // The cast throws if the entry under sKey is not a Style.
            return (Style)ComponentManager.Resources[sKey];
        }

        /// <summary>
        /// Creates an image from the specified TaskDialogIcon and adds it to the specified Image element.
        /// </summary>
        /// <param name="img">The Image object that will be updated with the source image.</param>
        /// <param name="nIcon">The TaskDialogIcon specifying which type of image to create from.</param>
        /// <param name="bBigIcon">If true, the large versions of the icons is used; otherwise, the
        /// small versions is used.</param>
        public static void SetImage(Image img, TaskDialogIcon nIcon, bool bBigIcon)
        {
            // For TaskDialogIcon.None, or any value the switch does not list, no image is found
            // and img is left unchanged.
            BitmapImage bmp = GetImage(nIcon, bBigIcon);
            if (bmp != null)
                SetImage(img, bmp);
        }

        /// <summary>
        /// Creates an image from the specified string and adds it to the specified Image element.
        /// </summary>
        /// <param name="img">The Image object that will be updated with the source image.</param>
        /// <param name="sKey">The string representing a key in the ComponentManager.Resources
        /// dictionary.</param>
        public static void SetImage(Image img, string sKey)
        {
            BitmapImage bmp = GetImage(sKey);
            if (bmp != null)
                SetImage(img, bmp);
        }

        /// <summary>
        /// Creates an image from the specified System.Drawing.Icon and adds it to the specified Image element.
        /// </summary>
        /// <param name="img">The Image object that will be updated with the source image.</param>
        /// <param name="icon">The Icon used to create the image.</param>
        public static void SetImage(Image img, System.Drawing.Icon icon)
        {
            // BitmapImage cannot take a System.Drawing.Icon directly, so the icon is first encoded
            // as PNG into memory. The stream must be rewound because Save leaves its position at
            // the end. The stream stays referenced by the BitmapImage.
            System.Drawing.Bitmap bmp = icon.ToBitmap();
            MemoryStream memStream = new MemoryStream();
            bmp.Save(memStream, System.Drawing.Imaging.ImageFormat.Png);
            BitmapImage bitmapImage = new BitmapImage();
            bitmapImage.BeginInit();
            memStream.Seek(0, SeekOrigin.Begin);
            bitmapImage.StreamSource = memStream;
            bitmapImage.EndInit();
            SetImage(img, bitmapImage);
        }

        /// <summary>
        /// Creates an image from the specified ImageSource and adds it to the specified Image element.
        /// </summary>
        /// <param name="img">The Image object that will be updated with the source image.</param>
        /// <param name="bmp">The ImageSource used to create the image.</param>
        public static void SetImage(Image img, ImageSource bmp)
        {
            // Stretch.None keeps the icon at its native pixel size. The right margin of
            // ContentHorizontalSpacing (10) separates it from the content.
            img.Source = bmp;
            img.Stretch = System.Windows.Media.Stretch.None;
            img.HorizontalAlignment = HorizontalAlignment.Center;
            img.VerticalAlignment = VerticalAlignment.Top;
            img.Margin = new System.Windows.Thickness(0, 0, VisualStyle.ContentHorizontalSpacing, 0);
        }

        /// <summary>
        /// Sets the window icon in the window title bar from the specified BitmapImage.
        /// </summary>
        /// <param name="window">The Window to update.</param>
        /// <param name="source">The source image.</param>
        public static void SetWindowIcon(Window window, BitmapImage source)
        {
            // A null source leaves the current window icon unchanged.
            if (source == null)
                return;

            // Resolution order: an absolute UriSource is used as is, and a relative one is
            // resolved against BaseUri. Only when there is no UriSource is StreamSource used.
            Uri iconUri = null;
            if (source.BaseUri != null && source.UriSource != null)
            {
                iconUri = source.UriSource.IsAbsoluteUri ? source.UriSource : new Uri(source.BaseUri, source.UriSource);
            }
            else if (source.UriSource != null)
            {
                iconUri = source.UriSource;
            }

            if (iconUri != null)
            {
                // The URI must point to icon-format data, and only the first frame becomes the
                // window icon.
                IconBitmapDecoder decoder = new IconBitmapDecoder(iconUri, BitmapCreateOptions.None, BitmapCacheOption.Default);
                if (decoder != null)
                {
                    window.Icon = decoder.Frames[0];
                }
            }
            else if (source.StreamSource != null)
            {
                // The stream may have been read to its end already, for example by the PNG path
                // above. It is rewound so BitmapFrame.Create reads from the start.
                if (source.StreamSource.Position != 0)
                {
                    source.StreamSource.Position = 0;
                }

                window.Icon = BitmapFrame.Create(source.StreamSource);
            }
        }

        /// <summary>
        /// Sets the window icon in the window title bar from the specificied TaskDialogIcon.
        /// </summary>
        /// <param name="window">The Window to update.</param>
        /// <param name="nIcon">The TaskDialogIcon set.</param>
        public static void SetWindowIcon(Window window, TaskDialogIcon nIcon)
        {
            // The title bar always uses the small 16 variant.
            BitmapImage bitmapImage = GetImage(nIcon, false);
            SetWindowIcon(window, bitmapImage);
        }

        /// <summary>
        /// Returns the specified image source based on the selected TaskDialogIcon and BigIcon
        /// parameters.
        /// </summary>
        /// <param name="nIcon">The TaskDialogIcon specifying which type of image to return.</param>
        /// <param name="bBigIcon">If true, the large versions of the icons is used; otherwise, the
        /// small versions is used.</param>
        /// <returns>The specified ImageSource.</returns>
        private static BitmapImage GetImage(TaskDialogIcon nIcon, bool bBigIcon)
        {
            // Keys are the icon kind plus "32" or "16". For example, Error with bBigIcon false
            // gives "ErrorImage16".
            String sKey = null;

            switch (nIcon)
            {
                case TaskDialogIcon.None:
                    sKey = null;
                    break;

                case TaskDialogIcon.Warning:
                    sKey = bBigIcon
                        ? "WarningImage32" : "WarningImage16";
                    break;

                case TaskDialogIcon.Error:
                    sKey = bBigIcon
                        ? "ErrorImage32" : "ErrorImage16";
                    break;

                case TaskDialogIcon.Information:
                    sKey = bBigIcon
                        ? "InformationImage32" : "InformationImage16";
                    break;

                case TaskDialogIcon.Shield:
                    sKey = bBigIcon
                        ? "ShieldImage32" : "ShieldImage16";
                    break;
            }

            if (sKey == null)
            {
                return (null);
            }

            return GetImage(sKey);
        }

        /// <summary>
        /// Gets the image from the Xaml resources.
        /// </summary>
        /// <param name="sKey">The resource key to retrieve out of the Resources dictionary.</param>
        /// <returns>BitmapImage object.</returns>
        private static BitmapImage GetImage(String sKey)
        {
            // The cast throws if the entry under sKey is not a BitmapImage.
            return (BitmapImage)ComponentManager.Resources[sKey];
        }
    }
}
