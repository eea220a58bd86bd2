/*
 * Exposes the Revit main window handle, read from ComponentManager.ApplicationWindow, as an
 * IWin32Window for use as a form owner.
 */
using System;
using System.Windows.Forms;

namespace AZCommonFunc
{
    /// <summary>
    /// Revit主窗口，作为插件窗体的所有者
    /// </summary>
    public class WindowsHandler : IWin32Window
    {
        public IntPtr Handle
        {
            get { return Autodesk.Windows.ComponentManager.ApplicationWindow; }
        }
    }
}
