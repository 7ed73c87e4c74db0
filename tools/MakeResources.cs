// Writes MainWindow.resources for the wizard: two image lists of 25 blank 16x16 images and a blank
// icon, keyed by what Bootstrap.StringTable.Get returns for their ids (13310, 15550, 3097).
// Mono cannot serialise an ImageListStreamer itself, so the streamer's data ("MSFt", run-length
// pairs of an image-list header and a bitmap of 4 images a row) is written here, in the form that
// Mono's ImageListStreamer reads.
// Build and run under Mono:
//   mcs -r:System.Windows.Forms -r:System.Drawing MakeResources.cs && mono MakeResources.exe MainWindow.resources
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;
using System.Runtime.Serialization;
using System.Windows.Forms;

[Serializable]
class BlankImageStream : ISerializable
{
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        const int count = 25, size = 16, columns = 4;
        MemoryStream plain = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(plain);
        writer.Write((ushort)0x4C49); writer.Write((ushort)0x101);
        writer.Write((ushort)count); writer.Write((ushort)count); writer.Write((ushort)columns);
        writer.Write((ushort)size); writer.Write((ushort)size);
        writer.Write(0xFFFFFFFF); writer.Write((ushort)0x18);
        for (int i = 0; i < 4; i++) writer.Write((short)-1);
        using (Bitmap strip = new Bitmap(size * columns, size * ((count + columns - 1) / columns), PixelFormat.Format24bppRgb))
        using (MemoryStream bmp = new MemoryStream())
        {
            using (Graphics g = Graphics.FromImage(strip)) g.Clear(Color.White);
            strip.Save(bmp, ImageFormat.Bmp);
            byte[] file = bmp.ToArray();
            Array.Clear(file, 34, 4); // image size 0: the reader takes file size plus image size
            writer.Write(file);
        }
        byte[] raw = plain.ToArray();
        MemoryStream packed = new MemoryStream();
        packed.Write(new byte[] { 77, 83, 70, 116 }, 0, 4);
        for (int i = 0; i < raw.Length; )
        {
            int run = 1;
            while (i + run < raw.Length && run < 255 && raw[i + run] == raw[i]) run++;
            packed.WriteByte((byte)run); packed.WriteByte(raw[i]);
            i += run;
        }
        info.SetType(typeof(ImageListStreamer));
        info.AddValue("Data", packed.ToArray());
    }
}

class MakeResources
{
    static void Main(string[] args)
    {
        byte[] icon;
        using (MemoryStream ms = new MemoryStream())
        {
            using (Bitmap blank = new Bitmap(16, 16))
                Icon.FromHandle(blank.GetHicon()).Save(ms);
            icon = ms.ToArray();
        }
        using (ResourceWriter writer = new ResourceWriter(args[0]))
        {
            MemoryStream serialized = new MemoryStream();
            new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(serialized, new BlankImageStream());
            string type = typeof(ImageListStreamer).AssemblyQualifiedName;
            writer.AddResourceData("13310", type, serialized.ToArray());
            writer.AddResourceData("15550", type, serialized.ToArray());
            writer.AddResource("3097", new Icon(new MemoryStream(icon)));
        }
    }
}
