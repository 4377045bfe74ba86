/* Shared by the device stand-ins in this folder: the path of a file that sits beside the
   library itself (the program folder), where a test or tryout puts the card or rings the line. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static void beside(const char *name, char *path, size_t size)
{
	Dl_info info;
	char *slash;
	dladdr((void *)beside, &info);
	snprintf(path, size, "%s", info.dli_fname);
	slash = strrchr(path, '/');
	snprintf(slash ? slash + 1 : path, size - (slash ? slash + 1 - path : 0), "%s", name);
}
