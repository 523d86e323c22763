// Stand-in for the native GeoModule program's dialog event listener.
namespace GeoModule
{
	public struct IGeoModuleDialogEventListener
	{
	}
}
