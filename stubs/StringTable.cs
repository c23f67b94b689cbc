// Stand-in for the program's string table, which is not part of this source: each id
// stands for itself.
namespace FreeFLACToMP3Converter4dots
{
    public static class StringTable
    {
        public static string GetString(int id)
        {
            return id.ToString();
        }
    }
}
