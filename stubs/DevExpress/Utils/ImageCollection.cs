// Stand-in for DevExpress.Utils.ImageCollection / ImageCollectionStreamer, built on plain Windows Forms, written for this program.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ImageCollectionImages : List<Image>
    {
        readonly Dictionary<int, string> keys = new Dictionary<int, string>();
        // Out-of-range reads give null: the images come from .resx files that may leave them out.
        public new Image this[int index]
        {
            get => index >= 0 && index < Count ? base[index] : null;
            set => base[index] = value;
        }
        public void SetKeyName(int index, string name) => keys[index] = name;
    }

    [Serializable]
    public class ImageCollectionStreamer
    {
        public Image[] Images;
        public ImageCollectionStreamer() { }
        public ImageCollectionStreamer(IEnumerable<Image> images) { Images = new List<Image>(images).ToArray(); }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }

        public ImageCollectionImages Images { get; } = new ImageCollectionImages();
        public Size ImageSize { get; set; } = new Size(16, 16);

        public ImageCollectionStreamer ImageStream
        {
            get => new ImageCollectionStreamer(Images);
            set { if (value?.Images != null) Images.AddRange(value.Images); }
        }

        public void AddImage(Image image) => Images.Add(image);
        public void AddImage(Image image, string key) { Images.Add(image); Images.SetKeyName(Images.Count - 1, key); }

        // WinForms controls take an ImageList: build one from the images held.
        internal ImageList ToImageList()
        {
            var list = new ImageList { ImageSize = ImageSize, ColorDepth = ColorDepth.Depth32Bit };
            foreach (var img in Images) list.Images.Add(img ?? new Bitmap(ImageSize.Width, ImageSize.Height));
            return list;
        }

        internal static ImageList AsImageList(object images) =>
            images as ImageList ?? (images as ImageCollection)?.ToImageList();

        public void BeginInit() { }
        public void EndInit() { }
    }
}
