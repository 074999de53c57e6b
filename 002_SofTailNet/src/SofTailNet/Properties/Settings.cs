using System.Configuration;

namespace SofTailNet.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Asks the setting's provider for the value stored by a previous version, as the
        /// framework's own method does; Mono's ApplicationSettingsBase throws instead.
        /// </summary>
        public new object GetPreviousVersion(string propertyName)
        {
            SettingsProperty property = Properties[propertyName];
            IApplicationSettingsProvider provider = property.Provider as IApplicationSettingsProvider;
            if (provider == null)
                return null;
            SettingsPropertyValue value = provider.GetPreviousVersion(Context, property);
            return (value != null) ? value.PropertyValue : null;
        }
    }
}
