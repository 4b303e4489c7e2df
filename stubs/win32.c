/* Stand-in for the Windows host's kernel32 GetConsoleWindow and user32 ShowWindow: a console handle and success. */
void *GetConsoleWindow(void) { return (void *)1; }
int ShowWindow(void *hWnd, int nCmdShow) { return 1; }
