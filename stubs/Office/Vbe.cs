// Stand-in for the VBA extensibility type library (Microsoft.Vbe.Interop). 002 imports the namespace
// and names none of its types; the one declared here keeps the namespace in being.
namespace Microsoft.Vbe.Interop
{
	using System.Runtime.InteropServices;

	[ComImport, Guid("0002E160-0000-0000-C000-000000000046"), TypeLibType((short)0x1040)]
	public interface VBProject
	{
	}
}
