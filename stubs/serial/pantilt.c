/*
 * Stand-in for the serial pan/tilt head GBOptions.PanTiltOptions talks to: a Directed Perception pan-tilt
 * controller or, started with an eMotimo TB3 version text, a TB3 head, which the program drives or, in its master
 * mode, follows. It opens a pseudo-terminal, prints the name of its terminal and answers the commands sent to it.
 *
 *     pantilt [link [version]]
 *
 * link: a name, made in the current folder, that links to the terminal (the program's port option keeps only
 * letters and digits). The head keeps its pan, tilt and aux (Z) positions in motor steps, limits, speeds and power
 * settings. Commands are separated by spaces ('*' marks the TB3's intra-board commands and is skipped): a command
 * with a value sets it ("pp100", "po-20", "phl", "m1"), without one it is a query, answered "<command> *<value>"
 * on a line; an error is a line "!<message>". Moves end at once; "re" calibrates (pan and tilt back to 0), "rz"
 * zeroes the aux axis. The TB3's master program runs while "o" is 1 (as its start button, "o1", sets it): every
 * "i" tenths of a second it waits, "w" 1, for the program to shoot, which clears the wait ("w0"); that shot is
 * counted in "cf", from 0 at each start, and after "cx" shots the program stops. These changes are told unasked,
 * as answers. The points of its three-point move ("p0" to "z2") are read as numbers with a decimal point.
 * A bulb exposure, "b<milliseconds>" (a number the line's pause may end), closes the camera port's release for that
 * time, then answers "b *OK=true"; the port's cable goes to the camera stand-in's remote release terminal, the
 * socket EDSDK_REMOTE names (stubs/EDSDK/edsdk.c), when it names one.
 */
#define _XOPEN_SOURCE 600
#define _DEFAULT_SOURCE
#include <fcntl.h>
#include <poll.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <sys/un.h>
#include <termios.h>
#include <unistd.h>

struct axis { const char *key; char value[64]; };

/* settings answered as they are, changed by a command with a value */
static struct axis axes[] = {
    { "pp", "0" }, { "tp", "0" }, { "zp", "0" },                    /* positions, motor steps */
    { "pr", "185.1428" }, { "tr", "185.1428" }, { "zr", "40.5" },   /* resolutions, arc seconds per step */
    { "px", "3090" }, { "pn", "-3090" }, { "tx", "604" }, { "tn", "-907" }, { "zx", "32000" }, { "zn", "0" },
    { "ps", "1000" }, { "ts", "1000" }, { "pu", "2902" }, { "tu", "2902" }, { "pl", "57" }, { "tl", "57" },
    { "ph", "REGULAR" }, { "th", "REGULAR" }, { "pm", "REGULAR" }, { "tm", "HIGH" },
    { "m", "0" }, { "ed", "" }, { "ee", "" },
    { "o", "0" }, { "w", "0" }, { "i", "10" }, { "cx", "0" }, { "cf", "0" }, { "lr", "0" }, { "li", "0" },
    { "lo", "0" }, { "s", "0" }, { "n", "00" },
    { "p0", "0" }, { "p1", "0" }, { "p2", "0" }, { "t0", "0" }, { "t1", "0" }, { "t2", "0" },   /* move points, steps */
    { "z0", "0" }, { "z1", "0" }, { "z2", "0" },
};
static const char *version = "PAN-TILT CONTROLLER v3.1 (stand-in)";
static int fd;
static double bulbEnd;                  /* when the bulb exposure running ends */

static struct axis *find(const char *key)
{
    for (size_t i = 0; i < sizeof axes / sizeof axes[0]; i++)
        if (!strcmp(axes[i].key, key))
            return &axes[i];
    return NULL;
}

static void say(const char *line)
{
    if (write(fd, line, strlen(line)) < 0)
        perror("write");
}

static void answer(const char *key, const char *value)
{
    char line[160];
    snprintf(line, sizeof line, "%s *%s\n", key, value);
    say(line);
}

static long number(const char *key) { return atol(find(key)->value); }

/* moves the axis whose position is key ("pp", "tp", "zp") to steps, within its limits */
static void move(const char *key, long steps)
{
    char max[3] = { key[0], 'x', 0 }, min[3] = { key[0], 'n', 0 };
    if (steps > number(max) || steps < number(min)) {
        say("!Position out of range\n");
        return;
    }
    snprintf(find(key)->value, sizeof find(key)->value, "%ld", steps);
}

static double now(void)
{
    struct timeval tv;
    gettimeofday(&tv, NULL);
    return tv.tv_sec + tv.tv_usec / 1e6;
}

/* the camera port: closes ('1') or opens ('0') the release of the camera on its cable, if one is plugged in */
static void release(char state)
{
    const char *cable = getenv("EDSDK_REMOTE");
    struct sockaddr_un camera = { AF_UNIX };
    if (!cable)
        return;
    snprintf(camera.sun_path, sizeof camera.sun_path, "%s", cable);
    int s = socket(AF_UNIX, SOCK_DGRAM, 0);
    if (sendto(s, &state, 1, 0, (struct sockaddr *)&camera, sizeof camera) < 0)
        perror(cable);
    close(s);
}

static const char *power(char c)
{
    return c == 'h' ? "HIGH" : c == 'l' ? "LOW" : c == 'o' ? "OFF" : "REGULAR";
}

static void command(const char *c)
{
    char key[3] = { c[0], c[1], 0 };
    if (!find(key))
        key[1] = 0;                             /* one-letter commands: "m" */
    struct axis *a = find(key);
    const char *value = c + strlen(key);
    if (c[0] == 'b' && c[1] >= '0' && c[1] <= '9') {
        release('1');
        bulbEnd = now() + atol(c + 1) / 1000.0;
    } else if (!strcmp(c, "v"))
        answer("v", version);
    else if (c[1] == 'o' && strchr("ptz", c[0])) {  /* offsets: "po", "to", "zo" */
        char position[3] = { c[0], 'p', 0 };
        move(position, number(position) + atol(c + 2));
    } else if (!strcmp(c, "re")) {
        strcpy(find("pp")->value, "0");
        strcpy(find("tp")->value, "0");
        answer("re !T!T!P!P", "");
    } else if (!strcmp(c, "rz"))
        strcpy(find("zp")->value, "0");
    else if (a && !*value)
        answer(a->key, a->value);
    else if (a && key[1] == 'p')
        move(key, atol(value));
    else if (a && key[1] && strchr("hm", key[1]) && key[0] != 'z')
        strcpy(a->value, power(value[0]));
    else if (a && key[1] >= '0' && key[1] <= '2')   /* a move point, read as a number: "p1194.44" */
        snprintf(a->value, sizeof a->value, "%.2f", strtod(value, NULL));
    else if (a)
        snprintf(a->value, sizeof a->value, "%s", value);
    if (!strcmp(c, "o1"))                       /* the start begins a new series */
        strcpy(find("cf")->value, "0");
    /* ft (flush), a (await), i (immediate), h (halt), rd, zh: nothing to do, moves end at once */
}

static void set(const char *key, long value)
{
    snprintf(find(key)->value, sizeof find(key)->value, "%ld", value);
    answer(key, find(key)->value);
}

/* a tenth of a second of the master program: a shot is taken when the wait it asked for is cleared */
static void run(int *tenths, int *waiting)
{
    if (*waiting && !number("w")) {
        *waiting = 0;
        set("cf", number("cf") + 1);
        if (number("cf") >= number("cx"))
            set("o", 0);
    } else if (number("o") && !*waiting && ++*tenths >= number("i")) {
        *tenths = 0;
        *waiting = 1;
        set("w", 1);
    }
}

int main(int argc, char **argv)
{
    fd = posix_openpt(O_RDWR | O_NOCTTY);
    if (fd < 0 || grantpt(fd) || unlockpt(fd)) {
        perror("pseudo-terminal");
        return 1;
    }
    const char *name = ptsname(fd);
    /* the head's end stays open and raw, so the program may close and open the port again */
    int slave = open(name, O_RDWR | O_NOCTTY);
    struct termios t;
    tcgetattr(slave, &t);
    cfmakeraw(&t);
    tcsetattr(slave, TCSANOW, &t);
    if (argc > 1) {
        unlink(argv[1]);
        if (symlink(name, argv[1])) {
            perror(argv[1]);
            return 1;
        }
    }
    if (argc > 2)
        version = argv[2];
    printf("%s\n", name);
    fflush(stdout);

    char word[64];
    size_t n = 0;
    char c;
    int tenths = 0, waiting = 0;
    struct pollfd p = { fd, POLLIN, 0 };
    for (;;) {
        if (bulbEnd && now() >= bulbEnd) {
            bulbEnd = 0;
            release('0');
            answer("b", "OK=true");
        }
        int wait = bulbEnd && bulbEnd - now() < 0.1 ? (int)((bulbEnd - now()) * 1000) + 1 : 100;
        if (poll(&p, 1, wait) == 0) {
            if (n && word[0] == 'b') {          /* the line's pause ends a bulb command */
                word[n] = 0;
                command(word);
                n = 0;
            }
            if (wait == 100)
                run(&tenths, &waiting);
            continue;
        }
        if (read(fd, &c, 1) != 1)
            break;
        if (c == '*')
            continue;
        if (c == ' ' || c == '\r' || c == '\n') {
            word[n] = 0;
            if (n)
                command(word);
            n = 0;
        } else if (n < sizeof word - 1)
            word[n++] = c;
    }
    return 0;
}
