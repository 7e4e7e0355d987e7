/*
 * Tracks one device's name and COM port; connecting sets both, disconnecting clears both, and a
 * non-null port alone counts as connected.
 */
namespace MiteRen
{
    public class USBDevice
    {
        public USBDevice() { }

        public string Name;
        public string ComPort;

        public string GetName()
        {
            return Name;
        }
        public string GetComPort()
        {
            return ComPort;
        }

        public void SetName(string name)
        {
            Name = name;
        }
        public void SetComPort(string comPort)
        {
            ComPort = comPort;
        }

        /// <summary>
        /// Checks only ComPort, so a device with a name but a null port reports disconnected, while
        /// an empty port string still counts as connected.
        /// </summary>
        public bool IsConnected()
        {
            if(ComPort!= null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void DisconnectDevice()
        {
            Name = null;
            ComPort = null;
        }

        public void ConnectDevice(string name, string comPort)
        {
            Name = name;
            ComPort = comPort;
        }
    }
}
