/* Stand-in for kernel32's WinExec (Windows only) used by ZwInstallAction under mono.
   Mapped in through the dllmap of ZwInstallAction.exe.config; built by ZwInstallAction.csproj with gcc.
   Splits the command line as Windows splits a program's arguments (CommandLineToArgvW), starts the
   program with them directly (no shell; PATH searched as execvp does) without waiting, and answers
   as WinExec does: a value above 31 once the process is started, 2 (ERROR_FILE_NOT_FOUND) when the
   program cannot be found or started. */
#include <spawn.h>
#include <string.h>

extern char **environ;

/* The program name runs to the next blank, or from a quote to the next quote. In the arguments
   after it, 2n backslashes before a quote give n and the quote opens or closes a quoted part
   (blanks in it do not split), 2n+1 give n and a literal quote; other backslashes stay as they are. */
static void SplitCommandLine(const char *s, char *buf, char **argv)
{
    int argc = 0, quoted = 0;
    argv[argc++] = buf;
    if (*s == '"')
    {
        for (s++; *s && *s != '"'; )
            *buf++ = *s++;
        if (*s)
            s++;
    }
    else
        while (*s && *s != ' ' && *s != '\t')
            *buf++ = *s++;
    *buf++ = 0;
    for (;;)
    {
        while (*s == ' ' || *s == '\t')
            s++;
        if (!*s)
            break;
        argv[argc++] = buf;
        while (*s && (quoted || (*s != ' ' && *s != '\t')))
        {
            size_t n = strspn(s, "\\");
            if (s[n] == '"')
            {
                memset(buf, '\\', n / 2);
                buf += n / 2;
                if (n % 2)
                    *buf++ = '"';
                else
                    quoted = !quoted;
                s += n + 1;
            }
            else if (n)
            {
                memcpy(buf, s, n);
                buf += n;
                s += n;
            }
            else
                *buf++ = *s++;
        }
        *buf++ = 0;
    }
    argv[argc] = 0;
}

int WinExec(const char *cmdLine, unsigned int cmdShow)
{
    size_t len = strlen(cmdLine);
    char buf[len + 2];
    char *argv[len + 2];
    pid_t pid;
    SplitCommandLine(cmdLine, buf, argv);
    /* glibc's posix_spawnp reports a failed exec in the child as its own error. */
    return 0 == posix_spawnp(&pid, argv[0], 0, 0, argv, environ) ? 33 : 2;
}
