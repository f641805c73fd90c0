// Stand-in for the Office shared library (Microsoft.Office.Core) and the VSTO runtime
// (Microsoft.Office.Tools, .Ribbon, .Outlook, Microsoft.VisualStudio.Tools.Applications.Runtime),
// which Office provides to an add-in on Windows. Only what the add-in's start uses.
using System;

namespace Microsoft.Office.Core
{
    /// <summary>Office asks an add-in for its Ribbon XML through this interface.</summary>
    public interface IRibbonExtensibility { string GetCustomUI(string RibbonID); }
    public interface IRibbonUI { void Invalidate(); }
    /// <summary>The control that Office hands to a ribbon callback.</summary>
    public interface IRibbonControl { string Id { get; } object Context { get; } string Tag { get; } }
}

namespace Microsoft.Office.Tools
{
    /// <summary>
    /// Base of an add-in: the host sets up the application object, raises Startup, asks for the
    /// ribbon through RequestService, and raises Shutdown when it closes.
    /// </summary>
    public abstract class AddInBase
    {
        public event EventHandler Startup;
        public event EventHandler Shutdown;

        protected virtual Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject() => null;

        /// <summary>Called by the host for Office services; the ribbon is the only one here.</summary>
        public virtual object RequestService(Guid serviceGuid) =>
            serviceGuid == typeof(Microsoft.Office.Core.IRibbonExtensibility).GUID ? CreateRibbonExtensibilityObject() : null;

        public void OnStartup() => Startup?.Invoke(this, EventArgs.Empty);
        public void OnShutdown() => Shutdown?.Invoke(this, EventArgs.Empty);
    }
}

namespace Microsoft.Office.Tools.Outlook
{
    public abstract class OutlookAddInBase : Microsoft.Office.Tools.AddInBase
    {
        public Microsoft.Office.Interop.Outlook.Application Application { get; set; }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public enum RibbonControlSize { RibbonControlSizeRegular = 0, RibbonControlSizeLarge = 1 }
}

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int number) { Number = number; }
        public int Number { get; }
    }
}
