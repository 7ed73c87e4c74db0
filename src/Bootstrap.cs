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
        public static uint Compute(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc;
        }
    }
}
