/* Stand-in for the caller-ID USB device's driver library (dll\CallerId\CallerID.dll, the functions
 * BrariTia's Main declares). Built with gcc by BrariTia/BrariTia.csproj into
 * dll/CallerId/CallerID.so beside the program; BrariTia's App.config maps the library's name to it
 * for mono. One two-line device is attached: the first poll reports it connected, then its lines.
 * What happens on the lines is fed through CallerID_Feed (a call arrives, rings, is answered, hung
 * up, missed): each poll of GetNewAnswer hands on the next event, and the Get... functions give
 * that event's device, line and value, as the driver does. */
#include <pthread.h>
#include <string.h>

typedef struct { short answer, device, line, value; char number[64]; } Event;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Event queue[256], current;
static int head, tail, attached;
static const char *firmware = "CID-USB 2L stand-in 1.0";

static void push(short answer, short device, short line, short value, const char *number)
{
    Event e = { answer, device, line, value, "" };
    if (number) strncpy(e.number, number, sizeof e.number - 1);
    if ((tail + 1) % 256 != head) { queue[tail] = e; tail = (tail + 1) % 256; }
}

/* Feeds one event of the device: answer is the driver's event code (1 answer, 2 caller ID,
 * 3 hook on, 4 hook off, 5 dialled digit, 6 ring, 7 line lost, 8 missed call, 9 device connected,
 * 10 device gone, 20 line connected); value is the hook value, digit or ring count. */
void CallerID_Feed(short answer, short device, short line, short value, const char *number)
{
    pthread_mutex_lock(&lock);
    push(answer, device, line, value, number);
    pthread_mutex_unlock(&lock);
}

short GetNewAnswer(unsigned char *buffer)
{
    short answer = 0;
    pthread_mutex_lock(&lock);
    if (!attached) { attached = 1; push(9, 1, 1, 0, 0); push(20, 1, 1, 0, 0); push(20, 1, 2, 0, 0); }
    if (head != tail) { current = queue[head]; head = (head + 1) % 256; answer = current.answer; }
    pthread_mutex_unlock(&lock);
    if (buffer && answer) buffer[0] = (unsigned char)answer;
    return answer;
}

static void where(short *device, short *line) { *device = current.device; *line = current.line; }

void GetAnswer(short *device, short *line) { where(device, line); }
void GetCallerID(short *device, short *line, unsigned char *callerId) { where(device, line); strcpy((char *)callerId, current.number); }
void GetHockOn(short *device, short *line, short *hook) { where(device, line); *hook = current.value; }
void GetHockOff(short *device, short *line) { where(device, line); }
void GetDialNumber2(short *device, short *line, short *digit) { where(device, line); *digit = current.value; }
void GetRing(short *device, short *line, short *ring) { where(device, line); *ring = current.value; }
void GetLineDisconnect(short *device, short *line) { where(device, line); }
void GetMissedCall(short *device, short *line, short *missed) { where(device, line); *missed = current.value; }
void GetDeviceConnect(short *device, short *model, short *reserved) { *device = current.device; *model = 2; *reserved = 0; }
void GetDeviceDisConnect(short *device) { *device = current.device; }
void GetFirmware_Ver(const char **version) { *version = firmware; }
