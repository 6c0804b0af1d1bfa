// Stand-in for the phone's side of Xamarin.Essentials, whose netstandard build throws for
// Permissions and DeviceDisplay: a permission asked for is granted, and the screen flag is kept.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum PermissionStatus
    {
        Unknown,
        Granted,
    }

    public static class Permissions
    {
        private static readonly HashSet<Type> Granted = new HashSet<Type>();

        public abstract class BasePermission
        {
        }

        public class LocationWhenInUse : BasePermission
        {
        }

        public class StorageWrite : BasePermission
        {
        }

        public static Task<PermissionStatus> CheckStatusAsync<T>() where T : BasePermission, new()
        {
            lock (Granted) return Task.FromResult(Granted.Contains(typeof(T)) ? PermissionStatus.Granted : PermissionStatus.Unknown);
        }

        public static Task<PermissionStatus> RequestAsync<T>() where T : BasePermission, new()
        {
            lock (Granted) Granted.Add(typeof(T));
            return Task.FromResult(PermissionStatus.Granted);
        }
    }

    public static class DeviceDisplay
    {
        public static bool KeepScreenOn { get; set; }
    }
}
