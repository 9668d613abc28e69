using System.Collections;
using DalveRio.DomainObjects;
using System.Collections.Generic;

namespace DalveRio.Common
{
    /// <summary>
    /// This is a singleton class that manages the context, language, caches, options, etc.
    /// for a user during a single session in CCM.
    /// </summary>
    /// <remarks>
    /// By "user", this means "a session of CCM".  The instance is shared across the windows
    /// during that session.  There will be many instances in Window Service running simultaneously 
    /// but they are still a single "user".
    ///
    /// As the name suggests the class mainly stores information that we pass around from window to window
    /// in CCM.  For instance, it holds the UserContext which contains Enterprise, Store, Customer, etc.
    /// all thing soe objects need to know to display and edit store/common data.  Plus we can 
    /// add anything we need here for every other window.  It makes it easier and more accessible
    /// for a programmer not to have to be thinking of passing information.
    ///
    /// One consideration I have is that it might be better to pull TableOptions out of here
    /// and have a CommonOptions object that we pass to methods we call that need the infromation, 
    /// i.e., as a paramter.  This might avoid us having our own object always available - and in some cases
    /// passed by value so that the end object ca not change it!  It strikes me it is almost 
    /// like a Global object.  I'll keep it like this in islviewer, but in my brainstorming 
    /// I will suggest we try to purge it in the future.
    /// </remarks>
    public class UserSession
    {
        #region Singleton Members

        /// <summary>
        /// The instance is created eagerly when the type initialises, so every caller in the
        /// AppDomain shares one instance.
        /// </summary>
        private static UserSession _singleton = new UserSession();

        private UserSession() 
        {
        }

        /// <summary>
        ///  Gets a static instance of the UserSession - FOR CLIENT APPLICATION USE ONLY
        /// </summary>
        public static UserSession Instance
        {
            get
            {
                return _singleton;
            }
        }

        #endregion

        #region Public Attributes

        /// <summary>
        /// Gets or sets the user context instance
        /// </summary>
        public Context UserContext
        {
            get
            {
                // The accessors go through _singleton, so they read the shared instance's fields
                // even if called on another instance.
                return _singleton._context;
            }
            set
            {
                // Setting null substitutes an empty Context, so UserContext is never null after
                // any assignment.
                _singleton._context = value != null ? value : new Context();
            }
        }

        /// <summary>
        /// Gets the current Language
        /// </summary>
        public string Language
        {
            get
            {
                // This guard can only fire if the Context constructor or some path outside the
                // setter leaves the field null.
                if( UserContext == null ) return "en-us";
                return UserContext.Language;
            }
        }

        /// <summary>
        /// Returns the internalization text cache, a hashtable which maps strings to intl_id's, currently this
        /// cache isn't flushed, we may need that in the future if we start doing this type of thing
        /// with lists of things like party size title and if those get changed in the interval
        /// </summary>
        public Hashtable IntlTextCache
        {
            get
            {
                // The cache is never cleared here, so entries last for the life of the process.
                return _singleton._intlTextCache;
            }
        }

        /// <summary>
        /// Gets the available options
        /// </summary>
        public Hashtable Options
        {
            get
            {
                return _singleton._options;
            }
        }

        /// <summary>
        /// Unlike the other members, this is an auto-property on whichever instance is used, not
        /// routed through _singleton.
        /// </summary>
        public IEnumerable<CustomerSummary> AvailableContexts { get; set; }

        #endregion

        #region Private Attributes

        private Context _context = new Context();
        /// <summary>
        /// 17 is only the initial capacity. The table grows as entries are added.
        /// </summary>
        private Hashtable _intlTextCache = new Hashtable(17);
        private Hashtable _options = new Hashtable(17);

        #endregion
    }
}
