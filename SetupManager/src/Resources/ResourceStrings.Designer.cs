namespace SetupManager.Resources
{
    /// <summary>
    /// Strongly typed access to ResourceStrings.resx; each property looks its string up for
    /// <see cref="Culture"/>, or the current UI culture when that is null.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ResourceStrings
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal ResourceStrings()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("SetupManager.Resources.ResourceStrings", typeof(ResourceStrings).Assembly);
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture { get; set; }

        public static string SetupManager => ResourceManager.GetString("SetupManager", Culture);

        public static string GalleyDisplay => ResourceManager.GetString("GalleyDisplay", Culture);

        public static string Terminal => ResourceManager.GetString("Terminal", Culture);

        public static string Ok => ResourceManager.GetString("Ok", Culture);

        public static string InterfaceServer => ResourceManager.GetString("InterfaceServer", Culture);

        public static string FailedToConnect => ResourceManager.GetString("FailedToConnect", Culture);

        public static string FailedToConnectHelp => ResourceManager.GetString("FailedToConnectHelp", Culture);

        public static string Username => ResourceManager.GetString("Username", Culture);

        public static string Password => ResourceManager.GetString("Password", Culture);

        public static string CredentialA => ResourceManager.GetString("CredentialA", Culture);

        public static string CredentialB => ResourceManager.GetString("CredentialB", Culture);

        public static string TitleCaption => ResourceManager.GetString("TitleCaption", Culture);

        public static string ProfitCenter => ResourceManager.GetString("ProfitCenter", Culture);

        public static string PosTerminal => ResourceManager.GetString("PosTerminal", Culture);

        public static string LaunchSetupManager => ResourceManager.GetString("LaunchSetupManager", Culture);

        public static string LaunchPosTerminal => ResourceManager.GetString("LaunchPosTerminal", Culture);

        public static string Galley => ResourceManager.GetString("Galley", Culture);

        public static string ExportFilePath => ResourceManager.GetString("ExportFilePath", Culture);

        public static string Export => ResourceManager.GetString("Export", Culture);

        public static string CancelSetupPrompt => ResourceManager.GetString("CancelSetupPrompt", Culture);
    }
}
