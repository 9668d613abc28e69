/*
 * Three empty classes that declare no members, only names in this namespace.
 */
namespace DalveRio.DomainObjects.Kiosk
{
    public class KioskStoreConfigurationSearchRequest
    {

    }

    public class KioskStoreConfigurationSearchResult
    {
        
    }

    class KioskStoreConfigurationDto
    {
    }
}
