// Stand-in for the program's hidden string table: its data is not part of this project, so every
// id is returned as its own text ("7112" for 7112). Nothing is decoded and no text is held here.
namespace Bootstrap
{
    public static class StringTable
    {
        public static string Get(int id)
        {
            return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string GetString(int id)
        {
            return Get(id);
        }
    }

    /// <summary>
    /// CRC-32 (IEEE 802.3, reflected polynomial 0xEDB88320), as the zip format needs it.
    /// </summary>
    public static class Crc32
    {
        public static uint Compute(System.IO.Stream data)
        {
            uint crc = 0xFFFFFFFF;
            byte[] buffer = new byte[81920];
            int read;
            while ((read = data.Read(buffer, 0, buffer.Length)) > 0)
            {
                for (int i = 0; i < read; i++)
                {
                    crc ^= buffer[i];
                    for (int bit = 0; bit < 8; bit++)
                        crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            return ~crc;
        }
    }
}
