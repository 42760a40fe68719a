// Stand-in of the NGUI namespace that some files import (NGUI's own classes are in the global namespace).
namespace NGUI
{
	// A namespace reaches other assemblies only through a type in it.
	internal static class NamespaceMarker
	{
	}
}
