using System;
using System.IO;
using DalveRio.Pos.Utilities;
using Microsoft.Win32;

namespace DalveRio.Tests.Utilities
{
    /// <summary>
    /// Points Mono's file registry, the event logs and the system folder of 011 at a folder of this
    /// run, and stores DalveRioPath there. Call <see cref="Ensure"/> before the first registry use.
    /// </summary>
    internal static class UtilitiesEnvironment
    {
        static UtilitiesEnvironment()
        {
            Root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dalverio-tests-" + Guid.NewGuid().ToString("N"))).FullName;
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(Root, "eventlog"));
            OperatingSystemUtility.WindowsDirectory = Directory.CreateDirectory(Path.Combine(Root, "Windows")).FullName;
            DalveRioPath = Directory.CreateDirectory(Path.Combine(Root, "DalveRio")).FullName;
            OperatingSystemUtility.Instance.SetDalveRioRegistryKeyValue(OperatingSystemUtility.DalveRioPathKey, DalveRioPath, RegistryValueKind.String);
        }

        public static string Root { get; }

        public static string DalveRioPath { get; }

        public static string NewFolder() => Directory.CreateDirectory(Path.Combine(Root, Guid.NewGuid().ToString("N"))).FullName;

        public static void Ensure()
        {
        }
    }
}
