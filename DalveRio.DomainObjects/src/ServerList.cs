/*
 * Holds a set of server names as public string fields and controls its own serialization through
 * ISerializable. Each field is written under a key equal to its name. The protected constructor
 * reads the same ten keys back. Reads and writes are in different orders, which is harmless
 * because SerializationInfo looks values up by name.
 */
using System;
using System.Runtime.Serialization;

namespace DalveRio.DomainObjects
{
    [Serializable]
    public class ServerList : ISerializable
    {
        public string ApplicationServer = "";
        public string it_cfg = "";
        public string it_ga = "";
        public string it_perms = "";
        public string it_rlt = "";
        public string it_sysweb = "";
        public string it_nortezo = "";
        public string CustomerServer = "";
        public string ig_app = "";
        public string DatabaseClusterServer = string.Empty;

        public ServerList()
        {
        }

        /// <summary>
        /// GetString throws when a key is missing, so data lacking any of these ten keys cannot be
        /// read back. A new field must be added both here and in GetObjectData.
        /// </summary>
        protected ServerList(SerializationInfo info, StreamingContext context)
        {
            ApplicationServer = info.GetString("ApplicationServer");
            CustomerServer = info.GetString("CustomerServer");
            DatabaseClusterServer = info.GetString("DatabaseClusterServer");
            it_cfg = info.GetString("it_cfg");
            it_ga = info.GetString("it_ga");
            it_perms = info.GetString("it_perms");
            it_rlt = info.GetString("it_rlt");
            it_sysweb = info.GetString("it_sysweb");
            it_nortezo = info.GetString("it_nortezo");
            ig_app = info.GetString("ig_app");
        }

        /// <summary>
        /// Virtual, so a subclass can write extra values and call this method to keep the base
        /// keys.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ApplicationServer", ApplicationServer);
            info.AddValue("it_cfg", it_cfg);
            info.AddValue("it_ga", it_ga);
            info.AddValue("it_perms", it_perms);
            info.AddValue("it_rlt", it_rlt);
            info.AddValue("it_sysweb", it_sysweb);
            info.AddValue("it_nortezo", it_nortezo);
            info.AddValue("CustomerServer", CustomerServer);
            info.AddValue("ig_app", ig_app);
            info.AddValue("DatabaseClusterServer", DatabaseClusterServer);
        }
    }
}
