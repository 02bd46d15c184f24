/* Stand-in for the POS caller-ID device's library (dll\CallerId\POS_CIDR.dll, the functions
 * BrariTia's CIDR class declares). Built with gcc by BrariTia/BrariTia.csproj into
 * dll/CallerId/POS_CIDR.dll beside the program; BrariTia's App.config maps the name to it for mono.
 * One device with two lines is attached. The device's messages (line 0: system; per line:
 * C<number>[,name] caller ID, R<count> ring, F hook off, N hook on, D<digit>, X line lost,
 * Q device gone) are fed through CIDR_Feed, which hands each one to the registered callback as the
 * device does. CIDR_SaveLine records a line to the file it is given (there is no audio here: the
 * file holds the line's number and times). */
#include <stdio.h>
#include <string.h>
#include <time.h>

typedef void (*Callback)(int line, const char *msg);

#define LINES 2
static Callback callback;
static FILE *recording[LINES + 1];

int CIDR_GetInfo(char *info, int size, int *lines)
{
    snprintf(info, size, "POS_CIDR stand-in 1.0, %d lines", LINES);
    *lines = LINES;
    return 1;
}

int CIDR_RegisterEvent(Callback cb, int messageTypes)
{
    (void)messageTypes;
    callback = cb;
    return 1;
}

int CIDR_IsConnected(void) { return callback != 0; }

/* Plays a line's recording on the speaker; line 0 stops playing. No speaker here. */
int CIDR_PlayLine(int line) { return line >= 0 && line <= LINES; }

/* Starts recording a line to wavePath (or mp3Path); empty paths end the line's recording. */
int CIDR_SaveLine(int line, const char *wavePath, const char *mp3Path)
{
    const char *path = wavePath && *wavePath ? wavePath : mp3Path;
    if (line < 1 || line > LINES) return 0;
    if (recording[line]) { fprintf(recording[line], "end %ld\n", (long)time(0)); fclose(recording[line]); recording[line] = 0; }
    if (!path || !*path) return 1;
    if (!(recording[line] = fopen(path, "w"))) return 0;
    fprintf(recording[line], "line %d start %ld\n", line, (long)time(0));
    fflush(recording[line]);
    return 1;
}

/* A message of the device on a line (0: system), handed to the registered callback. */
int CIDR_Feed(int line, const char *msg)
{
    if (!callback) return 0;
    callback(line, msg);
    return 1;
}
