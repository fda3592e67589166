/*
 * Stand-in for Windows' kernel32.dll on Linux, built into libkernel32.so beside PaintDraw.exe and
 * mapped by stubs/app.config. It holds only the calls that the program makes:
 *   - GetPrivateProfileString / WritePrivateProfileString on real INI files ([section] and
 *     key=value lines, names compared without case; '\' may separate the path; UTF-8 text);
 *   - drive C:\ as this machine's root file system "/": GetDriveType, GetDiskFreeSpaceEx and
 *     GetVolumeInformation from statvfs and the mount table; CreateFile on \\.\C: opens "/",
 *     CloseHandle closes it, and DeviceIoControl answers FSCTL_IS_VOLUME_MOUNTED on that handle
 *     (a plain stand-in for the device: every other control code fails).
 * Another drive letter is no drive.
 */
#include <errno.h>
#include <fcntl.h>
#include <mntent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <sys/statvfs.h>
#include <unistd.h>

#define DRIVE_NO_ROOT_DIR 1
#define DRIVE_FIXED 3
#define FSCTL_IS_VOLUME_MOUNTED 0x90028
#define FILE_CASE_SENSITIVE_SEARCH 0x1
#define FILE_CASE_PRESERVED_NAMES 0x2
#define FILE_READ_ONLY_VOLUME 0x80000

/* ---------------------------------------------------------------- INI files */

static char *unix_path(const char *path)
{
	char *p = strdup(path);
	for (char *c = p; *c; c++)
		if (*c == '\\')
			*c = '/';
	return p;
}

static char *trim(char *s)
{
	while (*s == ' ' || *s == '\t')
		s++;
	size_t n = strlen(s);
	while (n > 0 && (s[n - 1] == ' ' || s[n - 1] == '\t' || s[n - 1] == '\r' || s[n - 1] == '\n'))
		s[--n] = '\0';
	return s;
}

/* Reads the file into lines; returns the count, 0 for a missing file. */
static int read_lines(const char *file, char ***lines)
{
	char *path = unix_path(file);
	FILE *f = fopen(path, "r");
	free(path);
	*lines = NULL;
	if (!f)
		return 0;
	int count = 0;
	char *line = NULL;
	size_t cap = 0;
	while (getline(&line, &cap, f) >= 0) {
		line[strcspn(line, "\r\n")] = '\0';
		*lines = realloc(*lines, sizeof(char *) * (count + 1));
		(*lines)[count++] = strdup(line);
	}
	free(line);
	fclose(f);
	return count;
}

static void free_lines(char **lines, int count)
{
	for (int i = 0; i < count; i++)
		free(lines[i]);
	free(lines);
}

/* The section name of a "[name]" line, written into name; 0 when the line is no section. */
static int section_of(const char *line, char *name, size_t size)
{
	char buf[1024];
	snprintf(buf, sizeof buf, "%s", line);
	char *s = trim(buf);
	size_t n = strlen(s);
	if (n < 2 || s[0] != '[' || s[n - 1] != ']')
		return 0;
	s[n - 1] = '\0';
	snprintf(name, size, "%s", trim(s + 1));
	return 1;
}

/* Whether the line is "key=..." for this key; the value's start goes into value. */
static int key_of(const char *line, const char *key, const char **value)
{
	const char *eq = strchr(line, '=');
	if (!eq)
		return 0;
	char buf[1024];
	snprintf(buf, sizeof buf, "%.*s", (int)(eq - line), line);
	if (strcasecmp(trim(buf), key) != 0)
		return 0;
	*value = eq + 1;
	return 1;
}

/* Finds the key in the section: the key's line index, or -1 with *section_end set to the line
 * after the section's last key (-1 when the section is absent). */
static int find_key(char **lines, int count, const char *app, const char *key, int *section_end)
{
	char name[1024];
	int in_section = 0;
	*section_end = -1;
	for (int i = 0; i < count; i++) {
		if (section_of(lines[i], name, sizeof name)) {
			in_section = (strcasecmp(name, app) == 0);
			if (in_section)
				*section_end = i + 1;
			continue;
		}
		const char *value;
		if (in_section && key_of(lines[i], key, &value))
			return i;
		if (in_section && lines[i][strspn(lines[i], " \t")] != '\0')
			*section_end = i + 1;
	}
	return -1;
}

unsigned int GetPrivateProfileString(const char *app, const char *key, const char *def, char *buf,
				     unsigned int size, const char *file)
{
	char **lines;
	int count = read_lines(file, &lines);
	int section_end;
	int at = find_key(lines, count, app, key, &section_end);
	char value[1024];
	if (at >= 0) {
		const char *v;
		key_of(lines[at], key, &v);
		snprintf(value, sizeof value, "%s", v);
	} else {
		snprintf(value, sizeof value, "%s", def ? def : "");
	}
	free_lines(lines, count);
	if (size == 0)
		return 0;
	snprintf(buf, size, "%s", trim(value));
	return (unsigned int)strlen(buf);
}

int WritePrivateProfileString(const char *app, const char *key, const char *value, const char *file)
{
	char **lines;
	int count = read_lines(file, &lines);
	int section_end;
	int at = find_key(lines, count, app, key, &section_end);
	char *path = unix_path(file);
	FILE *f = fopen(path, "w");
	free(path);
	if (!f) {
		free_lines(lines, count);
		return 0;
	}
	/* The key's line is written in place of the old one, else after the section's last key. */
	int write_at = (at >= 0) ? at : section_end;
	for (int i = 0; i <= count; i++) {
		if (i == write_at)
			fprintf(f, "%s=%s\n", key, value);
		if (i < count && i != at)
			fprintf(f, "%s\n", lines[i]);
	}
	if (write_at < 0)
		fprintf(f, "[%s]\n%s=%s\n", app, key, value);
	free_lines(lines, count);
	return fclose(f) == 0;
}

/* ------------------------------------------------------------------- drives */

/* The Unix root of a Windows drive path: "/" for C:, NULL for any other drive. */
static const char *drive_root(const char *path)
{
	if (path && strncmp(path, "\\\\.\\", 4) == 0)
		path += 4;
	if (path && (path[0] == 'C' || path[0] == 'c') && path[1] == ':')
		return "/";
	return NULL;
}

int GetDriveType(const char *root)
{
	return drive_root(root) ? DRIVE_FIXED : DRIVE_NO_ROOT_DIR;
}

int GetDiskFreeSpaceEx(const char *root, int64_t *free_available, int64_t *total, int64_t *total_free)
{
	struct statvfs st;
	const char *dir = drive_root(root);
	if (!dir || statvfs(dir, &st) != 0)
		return 0;
	*free_available = (int64_t)st.f_bavail * st.f_frsize;
	*total = (int64_t)st.f_blocks * st.f_frsize;
	*total_free = (int64_t)st.f_bfree * st.f_frsize;
	return 1;
}

int GetVolumeInformation(const char *root, char *vol_name, int vol_name_size, int *serial,
			 int *max_component, int *flags, char *fs_name, int fs_name_size)
{
	struct statvfs st;
	const char *dir = drive_root(root);
	if (!dir) {
		errno = ENOENT;
		return 0;
	}
	if (statvfs(dir, &st) != 0)
		return 0;
	*serial = (int)st.f_fsid;
	*max_component = (int)st.f_namemax;
	*flags = FILE_CASE_SENSITIVE_SEARCH | FILE_CASE_PRESERVED_NAMES | ((st.f_flag & ST_RDONLY) ? FILE_READ_ONLY_VOLUME : 0);
	/* The file system type of the last mount on that directory. */
	char type[256] = "";
	FILE *mounts = setmntent("/proc/self/mounts", "r");
	struct mntent *m;
	while (mounts && (m = getmntent(mounts)) != NULL)
		if (strcmp(m->mnt_dir, dir) == 0)
			snprintf(type, sizeof type, "%s", m->mnt_type);
	if (mounts)
		endmntent(mounts);
	/* Linux keeps no volume label here: the name is empty. */
	if (vol_name && vol_name_size > 0)
		vol_name[0] = '\0';
	if (fs_name && fs_name_size > 0)
		snprintf(fs_name, fs_name_size, "%s", type);
	return 1;
}

intptr_t CreateFile(const char *name, unsigned int access, int share, int security, int disposition,
		    int flags, int template_file)
{
	const char *dir = drive_root(name);
	if (!dir) {
		errno = ENOENT;
		return -1;
	}
	return open(dir, O_RDONLY | O_DIRECTORY);
}

int CloseHandle(intptr_t handle)
{
	return close((int)handle) == 0;
}

int DeviceIoControl(intptr_t device, unsigned int code, void *in, int in_size, void *out,
		    unsigned int out_size, int *bytes_returned, void *overlapped)
{
	struct stat st;
	if (code != FSCTL_IS_VOLUME_MOUNTED || fstat((int)device, &st) != 0) {
		errno = EINVAL;
		return 0;
	}
	*bytes_returned = 0;
	return 1;
}
