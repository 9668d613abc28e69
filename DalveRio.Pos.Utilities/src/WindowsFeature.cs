/*
 * Holds a named feature with an enabled flag and shows its name as text.
 */
namespace DalveRio.Pos.Utilities
{
    public class WindowsFeature
    {
        public string FeatureName { get; set; }
        public bool IsEnabled { get; set; }
        public override string ToString()
        {
            return FeatureName;
        }
    }
}
