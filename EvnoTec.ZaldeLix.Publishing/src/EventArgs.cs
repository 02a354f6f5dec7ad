using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.Publishing
{
    /// <summary>Passed to InitPublishOptionsDialogEventHandler.</summary>
    public class PublishUIEventArgs : EventArgs
    {
    }
}

namespace EvnoTec.ZaldeLix.Runtime
{
    /// <summary>A section of the user's stored settings, read and written by name.</summary>
    public interface IConfigurationSection
    {
        object ReadProperty(string name, object defaultValue);

        void WriteProperty(string name, object value);
    }
}

namespace EvnoTec.ZaldeLix.Windows
{
    // The arguments of the palette set and status bar events (delegates in VeldaRen.cs).

    public class PaletteActivatedEventArgs : EventArgs
    {
    }

    public class PaletteAddContextMenuEventArgs : EventArgs
    {
    }

    /// <summary>Carries the settings section a palette set loads its state from or saves it to.</summary>
    public class PalettePersistEventArgs : EventArgs
    {
        public PalettePersistEventArgs(IConfigurationSection configurationSection)
        {
            ConfigurationSection = configurationSection;
        }

        public IConfigurationSection ConfigurationSection { get; }
    }

    public class PaletteSetHelpEventArgs : EventArgs
    {
    }

    public class PaletteSetMoveEventArgs : EventArgs
    {
    }

    public class PaletteShowDockBarEventArgs : EventArgs
    {
    }

    public class PaletteSetSizeEventArgs : EventArgs
    {
    }

    public class PaletteSetStateEventArgs : EventArgs
    {
    }

    public class StatusBarMouseDownEventArgs : EventArgs
    {
    }
}
