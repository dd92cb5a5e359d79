/* Stand-in for the Windows keyboard-hook API (user32.dll, and GetModuleHandle of kernel32.dll),
 * which this machine lacks. Built into libuser32.so, where Mono finds it for user32.dll.
 * Keys are played through keybd_event into the one installed low-level keyboard hook. */
#include <stdint.h>

#define WM_KEYDOWN 0x0100
#define WM_KEYUP 0x0101
#define KEYEVENTF_KEYUP 0x0002
#define LLKHF_UP 0x80

typedef intptr_t (*HookProc)(int code, intptr_t wParam, intptr_t lParam);

typedef struct {
    uint32_t vkCode, scanCode, flags, time;
    uintptr_t dwExtraInfo;
} KBDLLHOOKSTRUCT;

static HookProc hook;
static unsigned char keysDown[256];
static uint32_t ticks;

intptr_t SetWindowsHookEx(int id, HookProc proc, intptr_t module, uint32_t threadId)
{
    hook = proc;
    return proc ? (intptr_t)&hook : 0;
}

int UnhookWindowsHookEx(intptr_t handle)
{
    if (handle != (intptr_t)&hook || !hook)
        return 0;
    hook = 0;
    return 1;
}

intptr_t CallNextHookEx(intptr_t handle, int code, intptr_t wParam, intptr_t lParam)
{
    return 0;
}

short GetAsyncKeyState(int key)
{
    return keysDown[key & 0xFF] ? (short)0x8000 : 0;
}

intptr_t GetModuleHandle(const char *name)
{
    return 1;
}

/* Presses (or, with KEYEVENTF_KEYUP, releases) a key; returns the hook's answer, non-zero when
 * the hook swallowed the key. */
intptr_t keybd_event(unsigned char vk, unsigned char scan, uint32_t flags, uintptr_t extra)
{
    int up = (flags & KEYEVENTF_KEYUP) != 0;
    keysDown[vk] = !up;
    if (!hook)
        return 0;
    KBDLLHOOKSTRUCT info = { vk, scan, up ? LLKHF_UP : 0, ++ticks, extra };
    return hook(0, up ? WM_KEYUP : WM_KEYDOWN, (intptr_t)&info);
}
