namespace pdftron.PDF
{
    /// <summary>
    /// A class that provides a way to specify a common set of options for all output document formats
    /// </summary>
    public class XPSOutputCommonOptions
    {
        /// <summary>
        /// Option dictionary that is handed to the converter. It lives inside m_objset, which owns
        /// it.
        /// </summary>
        internal pdftron.SDF.Obj m_obj;
        /// <summary>
        /// Holds the object set that owns m_obj, so the dictionary stays valid for as long as these
        /// options exist.
        /// </summary>
        private pdftron.SDF.ObjSet m_objset;
        public XPSOutputCommonOptions()
        {
            m_objset = new pdftron.SDF.ObjSet();
            m_obj = m_objset.CreateDict();
        }
    }

    /// <summary>
    /// A class that provides a way to specify a set of options for the PDF conversion pipeline
    /// that are specific for conversion to XPS output.
    /// </summary>
    public class XPSOutputOptions : XPSOutputCommonOptions
    {
        /// <summary>
        /// Adds no options of its own. The common option dictionary is created by the base
        /// constructor.
        /// </summary>
        public XPSOutputOptions() { }
    }
    /// <summary>
    /// A class that provides a way to specify a set of options for the PDF conversion pipeline
    /// that are specific for conversion to Silverlight output.
    /// </summary>
    public class SilverlightOutputOptions : XPSOutputCommonOptions
    {
        public SilverlightOutputOptions() { }
    }
}
