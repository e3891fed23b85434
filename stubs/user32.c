/*
 * Stand-in for the two Windows user32 calls that closing a session makes, mapped to
 * libuser32.so by the dllmap lines in App.config. There are no windows to find here:
 * FindWindow finds none (0) and SendMessage sends nothing.
 */
int FindWindow(const char *class_name, const char *window_name)
{
    return 0;
}

int SendMessage(int hwnd, unsigned int msg, unsigned int wparam, unsigned int lparam)
{
    return 0;
}
