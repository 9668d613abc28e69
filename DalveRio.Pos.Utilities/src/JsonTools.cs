/*
 * Deep-copies an object by writing it to JSON and reading it back, so only the members Newtonsoft
 * serializes are kept.
 */
using Newtonsoft.Json;

namespace DalveRio.Pos.Utilities
{
    public static class JsonTools
    {
        public static T Clone<T>(T baseObject)
        {
            var ser = JsonConvert.SerializeObject(baseObject);
            var clone = JsonConvert.DeserializeObject<T>(ser);
            return clone;
        }
    }
}
