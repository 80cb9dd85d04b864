// Stand-in for the web screen runtime's controls library, which is not available here. It holds only
// the type that src/wcmntempassnmain.cs uses.
namespace Ramco.VW.RT.Web.Controls
{
	public interface IControl
	{
	}
}
