using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using EvnoTec.Windows;

namespace EvnoTec.Private.Windows
{
  /// <summary>
  /// At it's core this is a just a basic ImageSource object that has the ability
  /// to define the source using a URI.  The core part however is how it manages the
  /// small and large image whereas if it only has one image, that image will act as
  /// both.  If you define a uri for the image that image will be used for both getting
  /// set as the small image and large image or if you have a larger size it still only
  /// works as a single image.  You must actually define two images inside your URI and
  /// then the first image is used as the small and second is used as large or you can
  /// just set the images.
  /// </summary>
  internal class RibbonImageSource : BitmapSource
  {
    internal Uri CurImageUri { get; private set; }
    internal Uri CurLargeImageUri { get; private set; }
    internal ImageSource CurImage { get; private set; }
    internal ImageSource CurLargeImage { get; private set; }
    internal bool CurIsLoaded { get; private set; }

    internal Uri ImageUri
    {
      get { return CurImageUri; }
      set
      {
        CurImageUri = value;
        // Clearing the image also clears CurIsLoaded, so the next Loaded read loads from the new
        // URI.
        Image = null;
      }
    }
    internal Uri LargeImageUri
    {
      get { return CurLargeImageUri; }
      set
      {
        CurLargeImageUri = value;
        LargeImage = null;
      }
    }

    internal ImageSource Image
    {
      get { return CurImage; }
      set
      {
        CurImage = value;
        // One CurIsLoaded flag is shared by both images, so setting the small image marks both as
        // loaded.
        CurIsLoaded = (CurImage != null);
      }
    }

    internal ImageSource LoadedImage
    {
      get
      {
        if(CurIsLoaded == false)
          LoadImage();

        return CurImage;
      }
    }

    internal ImageSource LargeImage
    {
      get { return CurLargeImage; }
      set
      {
        CurLargeImage = value;
        CurIsLoaded = (CurLargeImage != null && (CurImage != null || CurImageUri == null));
      }
    }

    internal ImageSource LoadedLargeImage
    {
      get
      {
        if(CurIsLoaded == false)
          LoadImage();

        return CurLargeImage;
      }
    }

    internal RibbonImageSource() : base()
    {

    }
    /// <summary>
    /// Load imageWrapper using the URI provided.
    /// </summary>
    internal RibbonImageSource(Uri uri)
    {
      ImageUri = uri;
    }

    internal RibbonImageSource(ImageSource image)
    {
      Image = image;
    }

    internal void MergeImage(RibbonImageSource imageWrapper)
    {
      ImageUri = imageWrapper.ImageUri;
      Image = imageWrapper.Image;
    }

    internal void MergeLargeImage(RibbonImageSource imageWrapper)
    {
      if(imageWrapper.LargeImageUri != null || imageWrapper.LargeImage != null)
      {
        LargeImageUri = imageWrapper.LargeImageUri;
        LargeImage = imageWrapper.LargeImage;
      }
      else
      {
        // With no large image, the source's small image is used as the large one too.
        LargeImageUri = imageWrapper.ImageUri;
        LargeImage = imageWrapper.Image;
      }
    }

    internal void ResetImage()
    {
      ImageUri = null;
      Image = null;
    }

    internal void ResetLargeImage()
    {
      LargeImageUri = null;
      LargeImage = null;
    }

    private void LoadImage()
    {
      if(CurIsLoaded)
        return;

      bool loadMissingImage = false;
      bool loadMissingLargeImage = false;

      if(CurImageUri != null)
      {
        ReadOnlyCollection<BitmapFrame> frames = RibbonUtil.LoadImage(CurImageUri);
        // With two or more frames, the narrower of the first two becomes the small image and the
        // wider the large one; equal widths give the second frame for both.
        if(frames != null && frames.Count > 1)
        {
          BitmapFrame first = frames[0];
          BitmapFrame second = frames[1];

          Image = (first.Width < second.Width) ? first : second;
          LargeImage = (first.Width > second.Width) ? first : second;
        }
        else if(frames != null && frames.Count > 0)
        {
          Image = frames[0];
          Image.Freeze();
        }
        else
        {
          loadMissingImage = true;
          Image = ComponentManager.MissingImage;
        }
      }

      // We can load both a large image and a small image
      if(CurLargeImageUri != null)
      {
        ReadOnlyCollection<BitmapFrame> frames = RibbonUtil.LoadImage(CurLargeImageUri);
        if(frames != null && frames.Count > 1)
        {
          BitmapFrame first = frames[0];
          BitmapFrame second = frames[1];

          // A small image from the large URI is used only when no small image or small URI was
          // given.
          if(CurImage == null && CurImageUri == null)
            Image = (first.Width < second.Width) ? first : second;

          LargeImage = (first.Width > second.Width) ? first : second;
          LargeImage.Freeze();
        }
        else if(frames != null && frames.Count > 0)
        {
          LargeImage = frames[0];
          LargeImage.Freeze();
        }
        else
        {
          loadMissingLargeImage = true;
          LargeImage = ComponentManager.MissingLargeImage;
        }
      }

      // If present, replace our images with the missing image
      if(loadMissingImage == true && LargeImage == null)
        LargeImage = ComponentManager.MissingLargeImage;
      else if(loadMissingLargeImage == true && Image == null)
        Image = ComponentManager.MissingImage;

      // Set even after a failed load, so a missing file is not read again on each access.
      CurIsLoaded = true;
    }
    protected override Freezable CreateInstanceCore()
    {
      // Freezable clones need a fresh instance of this type; the image fields are not copied here.
      return new RibbonImageSource();
    }
  }
}
