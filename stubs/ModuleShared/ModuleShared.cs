// Stand-in for AMP's ModuleShared library, which can't be had here: only the types and
// members that SpaceEngineersModule uses. AMP reads these attributes to draw its settings
// page and keeps the stores' values; nothing here does that.
using System;

namespace ModuleShared
{
    public class SettingStore
    {
    }

    public class SettingSectionStore
    {
    }

    public class SelectionSources
    {
    }

    public interface IApplicationWrapper
    {
    }

    public enum PortProtocol
    {
        UDP
    }

    public enum ProvisioningSettingType
    {
        IPAddress,
        UDPPort
    }

    public class EnumDisplayName : Attribute
    {
        public EnumDisplayName(string name)
        {
        }
    }

    public class WebSetting : Attribute
    {
        public PortProtocol PortProtocol { get; set; }
        public string ExplicitType { get; set; }

        public WebSetting(string name)
        {
        }

        public WebSetting(string name, string description)
        {
        }
    }

    public class StringSelectionSource : Attribute
    {
        public StringSelectionSource(Type sourceType, string methodName)
        {
        }
    }

    public class ProvisionSetting : Attribute
    {
        public ProvisionSetting(string name, ProvisioningSettingType type)
        {
        }

        public ProvisionSetting(string name, ProvisioningSettingType type, int port)
        {
        }
    }

    public class RelatedSetting : Attribute
    {
        public RelatedSetting(string setting)
        {
        }
    }

    public class StoreEncrypted : Attribute
    {
        public StoreEncrypted(bool encrypted)
        {
        }
    }

    public class IgnoreSetting : Attribute
    {
    }
}
