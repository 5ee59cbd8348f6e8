using System.Configuration;

namespace ConvertPowerpointToEXE4dots.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
            // Mono saves a setting that was only read, never assigned, as an empty value, which
            // then fails to load. Each one is assigned its own value before saving.
            this.SettingsSaving += delegate
            {
                foreach (SettingsProperty property in this.Properties)
                {
                    this[property.Name] = this[property.Name];
                }
            };
        }
    }
}
