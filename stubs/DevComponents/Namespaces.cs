// Stand-in for DevComponents DotNetBar, written from AlteTia's callers on Windows Forms.
// AlteTia's files import these namespaces without using a type from them; each needs one
// type in this assembly to exist for the compiler. The types are internal and unused.
namespace DevComponents.DotNetBar.Keyboard { internal static class NamespaceMarker { } }
namespace DevComponents.DotNetBar.Rendering { internal static class NamespaceMarker { } }
namespace DevComponents.Editors.DateTimeAdv { internal static class NamespaceMarker { } }
namespace DevComponents.Schedule.Model { internal static class NamespaceMarker { } }
