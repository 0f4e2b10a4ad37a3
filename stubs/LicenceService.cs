// Stand-in for the maker's licence service, which is not on this machine. It always refuses: no
// copy run here is registered, and nothing sets it otherwise.
namespace PrinoVex.Licensing
{
    public static class LicenceService
    {
        /// <summary>
        /// Whether this copy of the product is registered: never, here.
        /// </summary>
        public static bool IsRegistered(string p_strProduct, string p_strVersion)
        {
            return false;
        }
    }
}
