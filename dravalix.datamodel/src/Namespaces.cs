// Program files name these namespaces in using directives but use nothing of them; a namespace
// exists in an assembly only through a type, so each holds this marker.
namespace dravalix.datamodel.db { internal static class NamespaceMarker { } }
namespace dravalix.datamodel.ext { internal static class NamespaceMarker { } }
namespace dravalix.datamodel.flashobject { internal static class NamespaceMarker { } }
namespace dravalix.datamodel.log { internal static class NamespaceMarker { } }
namespace dravalix.datamodel.mobilekey { internal static class NamespaceMarker { } }
namespace dravalix.datamodel.option { internal static class NamespaceMarker { } }
namespace dravalix.datamodel.Out { internal static class NamespaceMarker { } }
namespace dravalix.datamodel.view { internal static class NamespaceMarker { } }
namespace dravalix.datamodel.Definitions { internal static class NamespaceMarker { } }
