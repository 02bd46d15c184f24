/* Stand-in for the caller-ID USB device's driver library (dll\CallerId\CallerID.dll, the functions
 * BrariTia's Main declares). Built with gcc by 002_BrariTia/BrariTia.csproj into
 * dll/CallerId/CallerID.so beside the program; BrariTia's App.config maps the library's name to it
 * for mono. No device is attached to this stand-in: the firmware query answers as the driver does
 * then. */
static const char *firmware = "Device Not Found";

void GetFirmware_Ver(const char **version) { *version = firmware; }
