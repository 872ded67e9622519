/*
 * Stand-in for winmm.dll's mciSendString (sound playback through MCI), which this machine lacks.
 * Built as libwinmm.so beside Learn.exe, where Mono finds it for [DllImport("winmm.dll")].
 * It plays nothing: "open \"file\" alias A" answers 0 when the file exists and
 * MCIERR_FILE_NOT_FOUND when it does not; "play A", "stop A" and "close A" answer 0 for an opened
 * alias and MCIERR_INVALID_DEVICE_NAME otherwise. Each command and its answer is written to
 * standard error, and appended to the file named by WINMM_LOG when that is set.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define MCIERR_INVALID_DEVICE_NAME 263
#define MCIERR_FILE_NOT_FOUND 275

static char opened[64][128];

static int find(const char *alias)
{
    for (int i = 0; i < 64; i++)
        if (opened[i][0] && strcmp(opened[i], alias) == 0)
            return i;
    return -1;
}

static int run(const char *command)
{
    char verb[16] = "", file[4096] = "", alias[128] = "";
    if (strncmp(command, "open \"", 6) == 0)
    {
        const char *end = strchr(command + 6, '"');
        if (end == NULL || end - command - 6 >= (long)sizeof(file))
            return MCIERR_FILE_NOT_FOUND;
        memcpy(file, command + 6, end - command - 6);
        if (sscanf(end + 1, " alias %127s", alias) != 1 || access(file, F_OK) != 0)
            return MCIERR_FILE_NOT_FOUND;
        int i = find(alias);
        for (int j = 0; i < 0 && j < 64; j++)
            if (!opened[j][0])
                i = j;
        strcpy(opened[i < 0 ? 0 : i], alias);
        return 0;
    }
    if (sscanf(command, "%15s %127s", verb, alias) != 2 || find(alias) < 0)
        return MCIERR_INVALID_DEVICE_NAME;
    if (strcmp(verb, "close") == 0)
        opened[find(alias)][0] = 0;
    return 0;
}

int mciSendString(const char *command, char *buffer, unsigned int bufferSize, void *hwndCallback)
{
    int r = run(command);
    if (buffer != NULL && bufferSize > 0)
        buffer[0] = 0;
    fprintf(stderr, "winmm: %s -> %d\n", command, r);
    const char *log = getenv("WINMM_LOG");
    FILE *f = log != NULL ? fopen(log, "a") : NULL;
    if (f != NULL)
    {
        fprintf(f, "%s -> %d\n", command, r);
        fclose(f);
    }
    return r;
}
