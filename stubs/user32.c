/*
 * Stand-in for user32.dll, the Windows library, for Mono on Linux: the terms page's scroll gate
 * calls GetScrollBarInfo from it. There is no Win32 scroll bar to describe here, so this reports
 * none: it returns 0 and leaves the structure as it was given. The build compiles it into
 * libuser32.so beside the program on non-Windows systems only; on Windows the real user32 is used.
 */
int GetScrollBarInfo(void *hwnd, unsigned int idObject, void *psbi)
{
    (void)hwnd;
    (void)idObject;
    (void)psbi;
    return 0;
}
