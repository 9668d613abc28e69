namespace pdftron.PDF
{
	/// <summary>
	/// HTTP request options
	/// </summary>
	public class HTTPRequestOptions
	{
        internal SDF.Obj m_obj;
		private SDF.ObjSet m_objset;

        /// <summary>
        /// HTTP request options
        /// </summary>
        public HTTPRequestOptions()
        {
			// The ObjSet owns the dictionary, so it is kept in a field for as long as m_obj is
			// used.
			m_objset = new SDF.ObjSet();
            m_obj = m_objset.CreateDict();
        }

        /// <summary>
        /// Adds a header with the specific value
        /// </summary>
        /// <param name="header">The header parameter</param>
        /// <param name="val">The value string</param>
        public void AddHeader(string header, string val)
        {
            // Headers are stored as text entries keyed by name; adding the same header again
            // replaces its value rather than adding a second one.
            m_obj.PutText(header, val);
        }
	}
}
