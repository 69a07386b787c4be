// Stand-in for the Actipro namespaces the code only imports (ActiproSoftware.UIStudio, Shared.UI, Shared.Collections.Generic, Products.SyntaxEditor, SyntaxEditor.Addons.Meta).

namespace ActiproSoftware.UIStudio
{
    /// <summary>Makes the imported namespace exist; nothing of it is used.</summary>
    internal static class UIStudioNamespaceMarker
    {
    }
}

namespace ActiproSoftware.Shared.UI
{
    /// <summary>Makes the imported namespace exist; nothing of it is used.</summary>
    internal static class SharedUINamespaceMarker
    {
    }
}

namespace ActiproSoftware.Shared.Collections.Generic
{
    /// <summary>Makes the imported namespace exist; nothing of it is used.</summary>
    internal static class SharedCollectionsNamespaceMarker
    {
    }
}

namespace ActiproSoftware.Products.SyntaxEditor
{
    /// <summary>Makes the imported namespace exist; nothing of it is used.</summary>
    internal static class ProductsSyntaxEditorNamespaceMarker
    {
    }
}

namespace ActiproSoftware.SyntaxEditor.Addons.Meta
{
    /// <summary>Makes the imported namespace exist; nothing of it is used.</summary>
    internal static class AddonsMetaNamespaceMarker
    {
    }
}
