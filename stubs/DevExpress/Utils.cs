// Stand-in for DevExpress's WinForms controls (DevExpress.Utils, DevExpress.Images), which no
// registry here serves: only the members that src/ calls, on plain Windows Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace DevExpress.Utils
{
    public enum FormatType { None, DateTime }

    /// <summary>How a value is turned into text: FormatString applies unless FormatType is None.</summary>
    public class FormatInfo
    {
        private string formatString = "";
        private FormatType formatType = FormatType.None;

        internal event EventHandler Changed;

        public string FormatString
        {
            get { return formatString; }
            set { formatString = value ?? ""; OnChanged(); }
        }

        public FormatType FormatType
        {
            get { return formatType; }
            set { formatType = value; OnChanged(); }
        }

        internal string Format(object value)
        {
            return Format(value, formatType == FormatType.None ? "" : formatString);
        }

        internal static string Format(object value, string formatString)
        {
            if (value == null || value is DBNull) return "";
            IFormattable formattable = value as IFormattable;
            if (formattable == null || formatString == "") return value.ToString();
            return formattable.ToString(formatString, CultureInfo.CurrentCulture);
        }

        private void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    /// <summary>A font that the owner uses in place of its own when Options.UseFont is set.</summary>
    public class AppearanceObject
    {
        private Font font;

        public AppearanceObject()
        {
            Options = new AppearanceOptions();
            Options.Changed += delegate { OnChanged(); };
        }

        internal event EventHandler Changed;

        public Font Font
        {
            get { return font; }
            set { font = value; OnChanged(); }
        }

        public AppearanceOptions Options { get; private set; }

        private void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    public class AppearanceOptions
    {
        private bool useFont;

        internal event EventHandler Changed;

        public bool UseFont
        {
            get { return useFont; }
            set { useFont = value; if (Changed != null) Changed(this, EventArgs.Empty); }
        }
    }

    /// <summary>Images kept in order, each under a key name.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        private ImageCollectionStreamer imageStream;

        public ImageCollection()
        {
            Images = new ImageCollectionImages();
        }

        public ImageCollectionImages Images { get; private set; }

        /// <summary>Setting a streamer adds its images, if any, to the collection.</summary>
        public ImageCollectionStreamer ImageStream
        {
            get { return imageStream; }
            set
            {
                imageStream = value;
                if (value == null) return;
                foreach (Image image in value.Images) Images.Insert(Images.Count, "", image);
            }
        }

        public void InsertGalleryImage(string name, string galleryPath, Image image, int index)
        {
            Images.Insert(index, name, image);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class ImageCollectionImages
    {
        private readonly List<Image> images = new List<Image>();
        private readonly List<string> keys = new List<string>();

        public int Count { get { return images.Count; } }

        public Image this[int index] { get { return images[index]; } }

        public Image this[string key]
        {
            get { int index = keys.IndexOf(key); return index < 0 ? null : images[index]; }
        }

        public void SetKeyName(int index, string name)
        {
            keys[index] = name;
        }

        internal void Insert(int index, string key, Image image)
        {
            images.Insert(index, image);
            keys.Insert(index, key);
        }
    }

    /// <summary>
    /// The images a designer keeps for an ImageCollection. Its resource value is text: the images'
    /// PNG bytes in base64, separated by commas; an empty value holds no images.
    /// </summary>
    [TypeConverter(typeof(ImageCollectionStreamerConverter))]
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer(string data)
        {
            Images = new List<Image>();
            foreach (string part in data.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                Images.Add(Image.FromStream(new MemoryStream(Convert.FromBase64String(part.Trim()))));
        }

        public List<Image> Images { get; private set; }
    }

    public class ImageCollectionStreamerConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string data = value as string;
            return data != null ? new ImageCollectionStreamer(data) : base.ConvertFrom(context, culture, value);
        }
    }
}

namespace DevExpress.Images
{
    /// <summary>DevExpress's icon gallery can't be had: every path gives a blank 16x16 placeholder (missing art).</summary>
    public class ImageResourceCache
    {
        public static readonly ImageResourceCache Default = new ImageResourceCache();

        public System.Drawing.Image GetImage(string path)
        {
            return new System.Drawing.Bitmap(16, 16);
        }
    }
}
