/*
 * Stand-in for the Windows user32 entry point GetWindowThreadProcessId, which the programs use
 * to find the process behind the Excel window before killing it. The Excel stand-in reports as
 * its window handle the id of the child process it started, so the handle is that process id.
 * The caller's own process is never reported: the code kills the process it gets back.
 */
#include <errno.h>
#include <signal.h>
#include <sys/types.h>
#include <unistd.h>

long GetWindowThreadProcessId(int ventana, int *proceso)
{
    int vivo = ventana > 0 && (kill((pid_t)ventana, 0) == 0 || errno == EPERM);
    if (!vivo || ventana == (int)getpid()) {
        if (proceso) *proceso = 0;
        return 0;
    }
    if (proceso) *proceso = ventana;
    /* En Linux el hilo principal de un proceso lleva el mismo id que el proceso. */
    return ventana;
}
