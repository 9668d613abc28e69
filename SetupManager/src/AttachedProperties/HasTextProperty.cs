/*
 * Attached boolean that MonitorPasswordProperty sets to whether a password box currently holds any
 * characters.
 */
namespace SetupManager.AttachedProperties
{
    public class HasTextProperty : BaseAttachedProperty<HasTextProperty, bool>
    {

    }
}
