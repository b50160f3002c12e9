/* Stand-in for config.dll: the service's settings, kept in memory. */
#include <string.h>

static const char *devices[] = { "Speakers", "Headphones" };
static const int installedVersion = 1;
static int current, running, parameters[16];
static char password[64];
char token[256];

int AudioDeviceCount(void) { return sizeof devices / sizeof *devices; }
void AudioDeviceName(int idx, const char **ppName) { *ppName = devices[idx]; }
int GetCurrentAudioDevice(void) { return current; }
void SetCurrentAudioDevice(int idx) { current = idx; }
void GetPwd(char *pwd) { strcpy(pwd, password); }
void SetPwd(const char *pwd) { strncpy(password, pwd, 63); }
int VelritroServiceRunning(void) { return running; }
void StartVelritroService(void) { running = 1; }
void StopVelritroService(void) { running = 0; }
int GetServerParameter(int parameter) { return parameters[parameter]; }
void SetServerParameter(int parameter, int value) { parameters[parameter] = value; }
int UpdateAvailable(int recentVersion) { return recentVersion > installedVersion; }
void SetToken(const char *value) { strncpy(token, value, 255); }
