// Stand-in for the obfuscated string table that src/Subject/frmSelectDistrict.cs calls.
// The product's strings stay hidden: nothing is decoded and every id gives an empty string.
namespace PRyNfW6mjuaTGj2S0j
{
    internal static class x2e4SAFyXo7xT4t2H1
    {
        public static string x18ZyIKtY(int id)
        {
            return string.Empty;
        }
    }
}
