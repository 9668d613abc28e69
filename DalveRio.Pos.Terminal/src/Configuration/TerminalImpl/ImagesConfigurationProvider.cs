/*
 * Serves images from a local ImageLibrary folder. Any image not yet on disk is first downloaded
 * from the remote configuration service and saved there. Load does nothing, so each image is
 * resolved only when FindImage is called. The one-argument constructor wires the real operating
 * system utility to a WebServiceConfigurationProvider over a TerminalConfigurationWebProxy, and
 * the other constructor accepts both collaborators directly. Failures leave FindImage as a
 * SOAP-derived exception, a WebException or ConfigurationUnavailable.
 */
using System;
using System.IO;
using System.Net;
using System.Web.Services.Protocols;
using DalveRio.Common.Exceptions;
using DalveRio.Pos.Terminal.Configuration.RemoteServices;
using DalveRio.Pos.Utilities;

namespace DalveRio.Pos.Terminal.Configuration.TerminalImpl
{
    public class ImagesConfigurationProvider : IImagesConfigurationProvider, IConfigurationProvider
    {
        private readonly TerminalInstanceAttributes _terminalAttributes;
        private readonly IOperatingSystemUtility _operatingSystemUtility;
        private readonly IRemoteServiceConfigurationProvider _remoteServiceConfigurationProvider;

        /// <summary>
        /// Chains to the two-argument constructor and then stores the attributes; the two-argument
        /// constructor alone leaves _terminalAttributes null, and FindImage does not read it.
        /// </summary>
        public ImagesConfigurationProvider(TerminalInstanceAttributes terminalAttributes)
            : this(OperatingSystemUtility.Instance,
                new WebServiceConfigurationProvider(terminalAttributes, new TerminalConfigurationWebProxy(terminalAttributes)))
        {

            _terminalAttributes = terminalAttributes;
        }

        public ImagesConfigurationProvider(IOperatingSystemUtility operatingSystemUtility, IRemoteServiceConfigurationProvider remoteServiceConfigurationProvider)
        {
            _operatingSystemUtility = operatingSystemUtility;
            _remoteServiceConfigurationProvider = remoteServiceConfigurationProvider;
        }
        /// <summary>
        /// This does nothing; images are loaded on demand by FindImage.
        /// </summary>
        public void Load()
        {

        }

        /// <summary>
        /// Returns the local image file, downloading it from the web service
        /// first when it is not yet stored locally.
        /// </summary>
        public ImageData FindImage(int imageId)
        {
            try
            {
                // The base folder comes from the DalveRioPath registry value; if that value comes
                // back null or is not a string, the as cast gives null, Path.Combine throws, and
                // the error ends as ConfigurationUnavailable.
                var imageFolder = Path.Combine(_operatingSystemUtility.DalveRioRegistryKeyValue("DalveRioPath") as string, "pos_exe", "ImageLibrary");
                // Files are named by id, so image 42 is stored as 42.jpg in that folder.
                var imageFilePath = Path.Combine(imageFolder, imageId + ".jpg");

                var imageData = new ImageData { Id = imageId, FilePath = imageFilePath };

                // An existing file is returned as is without contacting the service.
                if (!_operatingSystemUtility.FileExists(imageFilePath))
                {
                    var fileData = _remoteServiceConfigurationProvider.FindImageData(imageId);

                    // The service returned no image, so nothing is written and the caller gets
                    // null.
                    if (fileData == null)
                    {
                        return null;
                    }

                    // Creating the folder first keeps the write from failing when the folder does
                    // not yet exist.
                    _operatingSystemUtility.CreateDirectory(imageFolder);
                    _operatingSystemUtility.WriteAllFileBytes(imageFilePath, fileData.Bytes, true);
                }

                return imageData;
            }
            catch (SoapException e)
            {
                // SOAP faults are replaced by the exception that RetrieveFromSoapException builds;
                // this catch must stay ahead of the general Exception catch.
                throw DalveRio.Common.Exceptions.Utilities.RetrieveFromSoapException(e);
            }
            catch (WebException we)
            {
                // The new WebException carries only the original message, not its status, response
                // or inner exception.
                throw new WebException(we.Message);
            }
            catch (Exception ex)
            {
                // Any other failure, including registry, path and file errors, becomes
                // ConfigurationUnavailable with the same message.
                throw new ConfigurationUnavailable(ex.Message);
            }
        }

    }
}
