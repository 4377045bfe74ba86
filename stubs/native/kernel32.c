/* Stands in for the two Kernel32.dll calls of Main (loginForm.OneInstance): CreateMutex and
 * OpenMutex on a named, system-wide mutex. Mapped by <dllmap dll="Kernel32.dll"> in App.config.
 * A named mutex is a lock file in the temp folder: every process holding a handle keeps a shared
 * flock on it (the kernel drops it when the process ends, as Windows drops the mutex), and
 * OpenMutex finds the mutex when such a lock is held. */
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <sys/file.h>
#include <unistd.h>

static void lock_path(const char *name, char *path, size_t size)
{
	const char *dir = getenv("TMPDIR");
	size_t n;
	char *p;
	n = (size_t)snprintf(path, size, "%s/nail-mutex-", dir && *dir ? dir : "/tmp");
	for (p = path + n; *name && p < path + size - 6; name++)
		*p++ = (*name == '/' || *name == '\\') ? '_' : *name;
	snprintf(p, (size_t)(path + size - p), ".lock");
}

/* A handle: the descriptor holding the shared lock, plus one so that it is never NULL. */
static void *hold(int fd)
{
	if (flock(fd, LOCK_SH) != 0) {
		close(fd);
		return NULL;
	}
	return (void *)(intptr_t)(fd + 1);
}

void *CreateMutex(void *attributes, int initial_owner, const char *name)
{
	char path[4096];
	int fd;
	(void)attributes;
	(void)initial_owner;
	lock_path(name ? name : "", path, sizeof path);
	fd = open(path, O_RDWR | O_CREAT | O_CLOEXEC, 0666);
	return fd < 0 ? NULL : hold(fd);
}

void *OpenMutex(unsigned int access, int inherit, const char *name)
{
	char path[4096];
	int fd;
	(void)access;
	(void)inherit;
	lock_path(name ? name : "", path, sizeof path);
	fd = open(path, O_RDWR | O_CLOEXEC);
	if (fd < 0)
		return NULL;
	if (flock(fd, LOCK_EX | LOCK_NB) == 0) {
		/* nobody holds it: the mutex does not exist */
		flock(fd, LOCK_UN);
		close(fd);
		return NULL;
	}
	return hold(fd);
}
