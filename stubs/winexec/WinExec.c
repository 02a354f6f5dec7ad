/* Stand-in for kernel32's WinExec (Windows only) used by 031_ZwInstallAction under mono.
   Mapped in through the dllmap of ZwInstallAction.exe.config; built by ZwInstallAction.csproj with gcc.
   Starts the command line through /bin/sh without waiting and answers as WinExec does:
   a value above 31 once the process is started, 0 when it cannot be started. */
#include <unistd.h>

int WinExec(const char *cmdLine, unsigned int cmdShow)
{
    pid_t pid = fork();
    if (pid < 0)
        return 0;
    if (pid == 0)
    {
        execl("/bin/sh", "sh", "-c", cmdLine, (char *)0);
        _exit(127);
    }
    return 33;
}
