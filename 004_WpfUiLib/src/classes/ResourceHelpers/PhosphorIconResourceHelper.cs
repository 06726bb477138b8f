/*
 * Looks up keyed icon resources in a dictionary packaged in the WpfUiLib assembly. The dictionary
 * is loaded through a pack URI the first time a key is requested, and the cached instance is
 * reused after that.
 */
using System;
using System.Windows;

namespace WpfUiLib.classes.ResourceHelpers
{
    public static class PhosphorIconResourceHelper
    {
        private const string UriString = "pack://application:,,,/WpfUiLib;component/resources/icons/Icons.xaml";

        private static ResourceDictionary _iconResources;

        private static ResourceDictionary IconResources
        {
            get
            {
                if (_iconResources == null)
                {
                    _iconResources = new ResourceDictionary
                    {
                        Source = new Uri(UriString, UriKind.Absolute),
                    };
                }

                return _iconResources;
            }
        }

        public static object GetResource(string key)
        {
            if (IconResources.Contains(key))
                return IconResources[key];
            // An unknown key throws InvalidOperationException naming that key, instead of
            // returning null.
            throw new InvalidOperationException($"Resource '{key}' not found in Icons.xaml");
        }
    }
}
