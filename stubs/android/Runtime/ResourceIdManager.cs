// Stand-in for the Android host: Android.Runtime.ResourceIdManager.
// On a device the runtime fixes the ids of the libraries' resources; here it calls the app's Resource.UpdateIdValues().
using System;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        static bool _updated;

        public static void UpdateIdValues()
        {
            if (_updated) return;
            var app = AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetType("br.com.lanraro.fretefacil.android.Resource", false))
                .FirstOrDefault(t => t != null);
            // Until the app is loaded (a library used alone, or before the device starts it) there is nothing to fix.
            if (app == null) return;
            _updated = true;
            app.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static)?.Invoke(null, null);
        }
    }
}
