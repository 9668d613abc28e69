/*
 * Declares the client contract for profile configuration and device management: profiles and their
 * files, device registration, device state and commands, diagnostic uploads and the API version.
 * Some calls return typed DTOs, while others return RestSharp's raw IRestResponse. Device calls
 * are keyed by a Guid device id.
 */
using System;
using System.Collections.Generic;
using DalveRio.Pos.Terminal.ServiceChannels.Csi.Dtos;
using DalveRio.DomainObjects.SMU;
using RestSharp;

#nullable enable
namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Clients
{
    public interface IProfileConfigurationClient
    {
        /// <summary>
        /// The nullable return means callers must handle null instead of assuming file bytes are
        /// present.
        /// </summary>
        byte[]? GetProfileFile(int profileId, ProfileFileType fileType);
        List<ProfileDto> GetAllProfiles();
        /// <summary>
        /// Returns the raw RestSharp response, so the caller reads the status and body itself.
        /// </summary>
        IRestResponse GetTerminalProfiles();
        IRestResponse GetInterfaceServerProfiles();
        IRestResponse GetUserContexts();
        RegisterDeviceResponseDto RegisterDevice(RegisterDeviceRequestDto registrationInfo);
        ClientDto GetDeviceState(Guid deviceId);
        ClientCommandResponse GetDeviceCommands(Guid deviceId);
        ClientCommandResponse UpdateDeviceState(UpdateDeviceSoftwareStatusRequest client);
        /// <summary>
        /// Takes the same request type and returns the same response type as UpdateDeviceState.
        /// </summary>
        ClientCommandResponse UpdateDeviceStateV2(UpdateDeviceSoftwareStatusRequest client);
        bool UploadDiagnosticLog(DiagnocticDataDto diagnosticData, SoftwareManagementUploadType type);
        void UploadDiagnosticZip(Guid deviceId, DiagnosticZipDataDto data, SoftwareManagementUploadType type);
        UpdateDeviceCommandStatusResponse UpdateDeviceCommandStatus(Guid deviceId, UpdateDeviceCommandStatusRequest commandStatus);
        ContextDetail GetContextDetail();
        /// <summary>
        /// Passes a DateTimeOffset, so the last load time keeps its UTC offset.
        /// </summary>
        List<ProfileFileDto> GetFiles(int profileId, DateTimeOffset lastConfigurationLoadTime);
        byte[]? GetFile(int fileId);
        void DeleteRegistration(Guid deviceId);
        string GetApiVersion();
    }
}
