// Stand-in for Plugin.Connectivity: answers the device's connectivity (`net on` / `net off`).
namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static Abstractions.IConnectivity Current { get; } = new DeviceConnectivity();

        class DeviceConnectivity : Abstractions.IConnectivity
        {
            public bool IsConnected => Android.Device.DeviceState.Connected;
        }
    }
}

namespace Plugin.Connectivity.Abstractions
{
    public interface IConnectivity
    {
        bool IsConnected { get; }
    }
}
