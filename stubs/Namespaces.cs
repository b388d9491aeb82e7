// Stand-ins for namespaces that Puesto imports and uses nothing of: iText.Kernel.Pdf (the itext7
// library, not served by the package registry), Java.Util and Android.Database (Android's).
// They are compiled into the app, as a namespace with no types is not seen in another assembly.
namespace iText.Kernel.Pdf { }

namespace Java.Util { }

namespace Android.Database { }
