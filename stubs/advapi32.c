/* Stand-in for advapi32.dll: a registry key is the folder registry/<hive in hex>/<key>. */
#include <stdint.h>
#include <stdio.h>
#include <sys/stat.h>

static int handles;

int RegOpenKeyEx(uintptr_t hKey, const char *subKey, int ulOptions, int samDesired, uintptr_t *phkResult)
{
	char path[4096];
	struct stat st;
	snprintf(path, sizeof path, "registry/%lx/%s", (unsigned long)hKey, subKey);
	if (stat(path, &st) != 0 || !S_ISDIR(st.st_mode))
		return 2;
	*phkResult = ++handles;
	return 0;
}
