/*
 * Looks up keyed values in a colour resource dictionary packaged in the WpfUiLib assembly. The
 * dictionary is loaded through a pack URI on first use and kept in a static field for later calls.
 */
using System;
using System.Windows;

namespace WpfUiLib.classes.ResourceHelpers
{
    public static class ColorResourceHelper
    {
        private const string UriString = "pack://application:,,,/WpfUiLib;component/resources/Colours.xaml";

        private static ResourceDictionary _colorResources;

        private static ResourceDictionary ColorResources
        {
            get
            {
                if (_colorResources == null)
                {
                    _colorResources = new ResourceDictionary
                    {
                        Source = new Uri(UriString, UriKind.Absolute)
                    };
                }

                return _colorResources;
            }
        }

        public static object GetResource(string key)
        {
            if (ColorResources.Contains(key))
                return ColorResources[key];
            // A missing key throws, naming the key, rather than returning null, so a caller fails
            // at the lookup itself.
            throw new InvalidOperationException($"Resource '{key}' not found in Colours.xaml");
        }
    }
}
