namespace DalveRio.Pos.Terminal.WebReference.TerminalConfiguration
{
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void DownloadImageFileCompletedEventHandler(object sender, DownloadImageFileCompletedEventArgs e);
}
