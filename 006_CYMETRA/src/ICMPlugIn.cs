/*
 * Contract that each plug-in gives the host. A plug-in can create its own MIB and a communication
 * stub for a hardware version and module family, and it describes itself by name, description and
 * version. It opens its form under an ICMClientBase parent and can offer a production control,
 * menu and toolbar icon. It declares the families, variants and functionalities it supports and
 * receives equipment-detection events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CYMETRA
{
    public interface ICMPlugIn
    {
        ICommonMib InstanciateMib();
        ICMCom InstantiateComStub(int HardwareVersion, eModuleFamily family);

        ICMClient ClientInterface { get; }

        string NamePlugIn { get; }
        string Description { get; }
        string Version { get; }

        Form Open(ICMClientBase parent, params object[] list);

        ProductionUserControl GetProductionControl();

        bool CanQuitApplication();

        bool IsCommonPlugIn { get; }

        List<eModuleFamily> SupportedFamily { get; }
        List<string> SupportedVariant { get; }
        List<string> SupportedFunctionalities { get; }

        bool BringToFront();
        bool IsDownloadOpened();
        System.Drawing.Icon PlugInIcon { get; }
        System.Drawing.Image PlugInIconImage { get; }

        bool ShowPlugInInToolBar { get; }

        bool HasMainMenu { get; }
        ToolStripMenuItem GetMenu(ICMClientBase clientBase);

        void EquipmentDetected(Object sender, DetectEventArgs e);
    }
}
