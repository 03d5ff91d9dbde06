// Stand-in for EasyStorage, the storage helper library for XNA on Xbox and Windows, which no package registry serves.
// A small working replacement with only the members Chasing Styx calls: a save device that writes and reads real
// files, one folder per container under the user's local application data folder.
using System;
using System.IO;
using Microsoft.Xna.Framework;

namespace EasyStorage
{
    public enum Language
    {
        English
    }

    public static class EasyStorageSettings
    {
        public static Language[] SupportedLanguages = { Language.English };

        public static void SetSupportedLanguages(params Language[] languages)
        {
            SupportedLanguages = languages;
        }
    }

    public enum SaveDeviceEventResponse
    {
        Nothing,
        Prompt
    }

    public class SaveDeviceEventArgs : EventArgs
    {
        public SaveDeviceEventResponse Response { get; set; }
    }

    public interface IAsyncSaveDevice
    {
        bool IsReady { get; }
    }

    //A device that saves to the files of this machine
    public class SaveDevice : IAsyncSaveDevice
    {
        public bool IsReady { get; protected set; }

        public string ContainerPath(string containerName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), containerName);
        }

        public void SaveAsync(string containerName, string fileName, Action<Stream> saveAction)
        {
            Directory.CreateDirectory(ContainerPath(containerName));
            using (FileStream stream = File.Create(Path.Combine(ContainerPath(containerName), fileName)))
                saveAction(stream);
        }

        public void Load(string containerName, string fileName, Action<Stream> loadAction)
        {
            using (FileStream stream = File.OpenRead(Path.Combine(ContainerPath(containerName), fileName)))
                loadAction(stream);
        }

        public bool FileExists(string containerName, string fileName)
        {
            return File.Exists(Path.Combine(ContainerPath(containerName), fileName));
        }
    }

    //The device shared by the whole game: a game component that selects the device after PromptForDevice
    public class SharedSaveDevice : SaveDevice, IGameComponent, IUpdateable
    {
        bool promptPending;

        public event EventHandler<SaveDeviceEventArgs> DeviceSelectorCanceled;
        public event EventHandler<SaveDeviceEventArgs> DeviceDisconnected;
        public event EventHandler DeviceSelected;
        public event EventHandler<EventArgs> EnabledChanged;
        public event EventHandler<EventArgs> UpdateOrderChanged;

        public bool Enabled { get { return true; } }
        public int UpdateOrder { get { return 0; } }

        public void Initialize()
        {
        }

        public void PromptForDevice()
        {
            promptPending = true;
        }

        public void Update(GameTime gameTime)
        {
            if (promptPending)
            {
                promptPending = false;
                IsReady = true;
                if (DeviceSelected != null)
                    DeviceSelected(this, EventArgs.Empty);
            }
        }
    }
}
