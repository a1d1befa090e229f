// Stand-in for the .NET Compact Framework assembly Microsoft.WindowsCE.Forms: okno_glowne.cs and
// c__gps_obiekt_czytaj.cs import the namespace and call none of its members.
namespace Microsoft.WindowsCE.Forms { }
