// Stand-in for DevComponents DotNetBar, written from AlteTia's callers on Windows Forms.
// The form base classes and the style managers. The forms are plain Windows Forms; the style
// managers keep the settings the designer gives them.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro.ColorTables;

namespace DevComponents.DotNetBar.Metro
{
    /// <summary>A Windows Forms form.</summary>
    public class MetroForm : Form
    {
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    /// <summary>The canvas and base colour from which a Metro colour scheme is made.</summary>
    public class MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor)
        {
            CanvasColor = canvasColor;
            BaseColor = baseColor;
        }

        public Color CanvasColor { get; }
        public Color BaseColor { get; }
    }
}

namespace DevComponents.DotNetBar
{
    /// <summary>A Windows Forms form.</summary>
    public class Office2007Form : Form
    {
    }

    /// <summary>Holds the application-wide style settings.</summary>
    public class StyleManager : Component
    {
        public StyleManager() { }
        public StyleManager(IContainer container) { container?.Add(this); }

        public eStyle ManagerStyle { get; set; }
        public Color ManagerColorTint { get; set; }
        public MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }

    /// <summary>Records which ambient style settings each control takes from the style manager.</summary>
    public class StyleManagerAmbient : Component
    {
        private readonly System.Collections.Generic.Dictionary<Control, eAmbientSettings> settings =
            new System.Collections.Generic.Dictionary<Control, eAmbientSettings>();

        public StyleManagerAmbient() { }
        public StyleManagerAmbient(IContainer container) { container?.Add(this); }

        public void SetEnableAmbientSettings(Control control, eAmbientSettings value)
        {
            settings[control] = value;
        }
    }
}
