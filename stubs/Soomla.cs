// Stand-in for the Soomla store, a billing service: only the setting that SoomlaSetApiKey hands it.
namespace Soomla.Store
{
    public class StoreSettings
    {
        public static string AndroidPublicKey;
    }
}
