// Plays the native GeoModule program: hands its listener to the DLL, then fails.
using System;
using GeoModule;
using GeoModuleHost;

static class Program
{
	unsafe static void Main(string[] args)
	{
		IGeoModuleDialogEventListener oListener;
		using (new GeoModuleDialogEventListener(&oListener))
			throw new Exception(args.Length > 0 ? args[0] : null);
	}
}
